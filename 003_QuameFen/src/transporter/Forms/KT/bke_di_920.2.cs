/*
 * Lets staff confirm an outgoing shipment list. P_LKE_XN fills the list grid for the chosen day
 * and send type. Clicking a list runs CHUYEN_HANG, which loads that list's parcels into gr_lke,
 * copies the header into the form controls and stores its ID in b_so_id_ctu. btn_xn_Click then
 * checks the inputs and cleans up the parcel rows. For some office and partner pairs it creates
 * each parcel as an order at the partner first. It saves everything through one office-specific
 * procedure, optionally posts tracking status, and refreshes the screen. b_so_id_ctu is shared
 * between these steps, so a list must be picked before confirming.
 */
using transporter.Forms.BC;
using Cthuvien;
using System;
using System.Management;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Runtime.Remoting;
using System.Data.Common;
using System.Data;
using Infragistics.Shared;
using Newtonsoft.Json;

namespace transporter.Forms.KT
{
    public partial class bke_di_920 : Cthuvien.fnhap
    {

        #region 1
        #region 1.1 luoi
        /// <summary>
        /// Reloads gr_ctu_xn, the grid of lists waiting for confirmation, for the date in ngay_ht
        /// and the send type picked in loai_tp; btn_xn_Click calls it again after a save so the
        /// confirmed list drops out.
        /// </summary>
        void P_LKE_XN()
        {
            // The procedure takes the date as converted by CNG_CSO, not as the raw text of the
            // control.
            string b_ngay = chuyen.CNG_CSO( ngay_ht.Text);
            int gui = 0;
            string b_gui = "0";
            try
            {
                // If reading the index throws, gui stays 0, so the query still runs as type "0".
                gui = loai_tp.SelectedIndex;
            }
            catch { }

            // Only indexes 1 to 3 pass through as they are; every other value, including -1 when
            // nothing is selected, becomes "0". For example, index 2 sends "2" and index 5 sends
            // "0".
            if (gui == 1)
            { b_gui = "1"; }
            else if (gui == 2)
            { b_gui = "2"; }
            else if (gui == 3)
            { b_gui = "3"; }


            else
            { b_gui = "0"; }
            // Both parameters go as strings, in the order date then type.
            DataTable dt = dbsql.Fdt_LKE(new object[] { b_ngay, b_gui }, "CPN_BP_DI_XN_LKE_2_1");
            bang.bang_ultra_all(ref ultraDataSource3, dt);
            gr_ctu_xn.DataSource = ultraDataSource3;
        }
        /// <summary>
        /// Loads the parcels of one list into gr_lke and fills the header controls from that list's
        /// row in gr_ctu_xn. The ID is kept in b_so_id_ctu so the confirm button saves against the
        /// same list.
        /// </summary>
        void CHUYEN_HANG(string b_so_id_ct)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // The tinh and kluong columns are made read-only before the new data is bound.
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
            // This field is what btn_xn_Click passes to the save procedure.
            b_so_id_ctu = b_so_id_ct;
            object[] _thamsos = new object[] { b_so_id_ctu };
            string ten = "CPN_CTU_DI_CUOC_PHAT_XN_CT";
            // Offices 210 and 920 each read the details through their own procedure; every other
            // office uses the default one.
            if (b_nsd.ma_dvi == "210")
                ten = "CPN_CTU_DI_CUOC_PHAT_XN_CT_210";
            if (b_nsd.ma_dvi == "920")
                ten = "CPN_CTU_DI_CUOC_PHAT_XN_CT_920_1";
            DataTable dt = dbsql.Fdt_LKE(_thamsos, ten);
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            // Reads the first row, so the detail query is expected to return at least one parcel.
            // The number format is chosen once for the whole column from that row alone.
            string tinh_gia = gr_lke.Rows[0].Cells["tinh"].Text;
            if (tinh_gia.Length == 2)
            {
                // When the first row's tinh text is exactly two characters long, the two charge
                // columns get the format "###.###.###.##". Other lengths keep the grid's default
                // format.
                string format = "###.###.###";
                format += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
            }


            // Looks up the list's row again in the table built from gr_ctu_xn, so the header
            // values come from what the list grid shows.
            DataTable kqua_xn = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int row_ctu = bang.Fi_TIM_ROW(kqua_xn, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow drv = kqua_xn.Rows[row_ctu];
                // Copies the named columns into the controls of the same names on this form,
                // including partner, dates, bag number, weight and the knoi and phi_kn fields that
                // the save reads later.
                form.P_ROW_TEXT(this, drv, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                // The short ID shown is the six characters starting at position 8, so the ID must
                // be at least 14 characters long. Any failure in this block, such as a shorter ID,
                // is swallowed and the rest of the load still runs.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            }
            catch { }
            // CT_XEM runs last, after the grid and header have been filled.
            CT_XEM();
        }
        /// <summary>
        /// Takes the list ID from the active row of the list grid, trimmed of spaces, and loads
        /// that list.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);

        }
        #endregion

        #region 1.2 nut
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Confirms the loaded list. It checks the inputs, normalizes every parcel row, and for
        /// certain office and partner pairs creates each parcel at the partner and stores the
        /// returned code in bill_dtac. It then saves the rows as XML with the header values, posts
        /// tracking where needed, refreshes the list grid and resets the form. Every validation
        /// failure shows a message and returns before anything is saved.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Confirmation is refused while the chk_lactuyen search mode is on.
            if (chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }

            se.se_nsd b_nsd = se.Fse_KTRA();
            // The partner must match a "ma" value from this lookup table; kiem starts at "K" and
            // turns to "C" on the first match.
            DataTable bcuoc_dt = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            string kiem = "K";
            for (int i = 0; i < bcuoc_dt.Rows.Count; i++)
            {
                if (ma_dtac.Value.ToString() == bcuoc_dt.Rows[i]["ma"].ToString())
                {
                    kiem = "C";
                    break;
                }
            }
            if (kiem == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }

            // The grid is read into a table, and its column names are lowercased so the lowercase
            // names used below resolve.
            DataTable ban = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref ban);
            // Money columns are stored as plain numbers. Thousands commas are removed and blanks
            // become "0", so "1,250,000" becomes "1250000" and "" becomes "0".
            for (int i=0;i< ban.Rows.Count; i++)
            {
                ban.Rows[i]["cod"] = ban.Rows[i]["cod"].ToString().Replace(",", "");
                if (ban.Rows[i]["cod"].ToString().Trim() == "") ban.Rows[i]["cod"] = "0";
                ban.Rows[i]["ppnl"] = ban.Rows[i]["ppnl"].ToString().Replace(",", "");
                if (ban.Rows[i]["ppnl"].ToString().Trim() == "") ban.Rows[i]["ppnl"] = "0";
                ban.Rows[i]["tong"] = ban.Rows[i]["tong"].ToString().Replace(",", "");
                if (ban.Rows[i]["tong"].ToString().Trim() == "") ban.Rows[i]["tong"] = "0";

            }
            // The table is named "bp" before it is turned into XML for the save.
            ban.TableName = "bp";
            for (int i = 0; i < ban.Rows.Count; i++)
            {
                if (ban.Rows[i]["cuoc_bs"].ToString() == "")
                {
                    ban.Rows[i]["cuoc_bs"] = "0";
                }
                if (ban.Rows[i]["cuoc_phat"].ToString() == "")
                {
                    ban.Rows[i]["cuoc_phat"] = "0";
                }
                if (ban.Rows[i]["huyen"].ToString() == "")
                {
                    ban.Rows[i]["huyen"] = "0";
                }

                try
                {
                    // The weight is rounded to a whole number: "2.6" gives 3. Math.Round rounds
                    // halves to even by default, so "2.5" gives 2 and "3.5" gives 4. A weight that
                    // does not parse is left as it was.
                    ban.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(ban.Rows[i]["kluong"].ToString()), 0).ToString());
                }
                catch { }
                // Rows are renumbered 1..n in grid order, whatever stt held before.
                ban.Rows[i]["stt"] = i+1;

            }

            // Both dates are converted to numbers. A result of 30000101 is treated as a missing
            // date by the checks below.
            int ngay_nhan = chuyen.CNG_SO(ngay_ht.Text);
            int ngay_kh_den = chuyen.CNG_SO(ngay_dk_den.Text);
            // Only offices 148, 141 and 142 must have an expected arrival date; other offices can
            // save without one.
            if (b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "142")
            {
                if (ngay_kh_den == 30000101)
                {
                    MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
                    ngay_dk_den.Focus();
                    return;
                }
            }
            // The received date is required for every office.
            if (ngay_nhan == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;

            }
            String ten_ctu = this.ten_ctu.Text.ToString();
            if (ten_ctu == "")
            {
                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                this.ten_ctu.Focus();
                return;
            }
            string b_ctac = ma_dtac.Value.ToString();
            if (b_ctac == "")
            {
                MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                ma_dtac.Focus();
                return;
            }

            // A weight that is missing or not a whole number saves as 0 instead of stopping the
            // confirmation.
            int kluong_bke = 0;
            try
            {
                kluong_bke = int.Parse(this.kluong_bke.Value.ToString());
            }
            catch { }
            string knoi = "";
            try
            {
                // With nothing selected in knoi, SelectedValue is null and knoi stays "".
                knoi = this.knoi.SelectedValue.ToString();
            }
            catch
            {

            }

            try
            {
                // Collects bills that the partner rejects in the first partner branch, using the
                // same columns plus a "loi" text column. These rows are removed before the save
                // and reported afterwards, so the rest of the list is still confirmed.
                DataTable loi_bill = ban.Clone();
                loi_bill.Columns.Add("loi", typeof(string));
                // Runs only when both conditions hold: the office is one in this list and the
                // partner code matches. Each parcel is sent to the partner through P_BEST_TAO_DON,
                // using sender details fixed per office.
                if ((b_nsd.ma_dvi == "990" || b_nsd.ma_dvi == "991" || b_nsd.ma_dvi == "992" || b_nsd.ma_dvi == "994" || b_nsd.ma_dvi=="200" || 
                    b_nsd.ma_dvi=="300" || b_nsd.ma_dvi=="114" || b_nsd.ma_dvi=="101") & b_ctac=="BEST")
                {
                    string token = "";
                    for (int i = 0; i < ban.Rows.Count; i++)
                    {
                        string so_hieu = ban.Rows[i]["so_hieu"].ToString();
                        string so_id = ban.Rows[i]["so_id"].ToString();
                        string cod =  ban.Rows[i]["cod"].ToString();
                        string dchi = ban.Rows[i]["dchi"].ToString();



                        // Receiver and goods details come from the original bill record, one query
                        // per parcel.
                        DataTable duoi = P_BILL_GOC(so_id);
                        string quan_huyen = duoi.Rows[0]["quan_huyen"].ToString();
                        string calralix_xa = duoi.Rows[0]["calralix_xa"].ToString();
                        string ten_nhan = duoi.Rows[0]["ten_nhan"].ToString();
                        string dt_nhan = duoi.Rows[0]["dt_nhan"].ToString();
                        string kgia = duoi.Rows[0]["kgia"].ToString();
                        string tinh1 = duoi.Rows[0]["tinh"].ToString();
                        string ghi_chu = duoi.Rows[0]["ghi_chu"].ToString();
                        string sp = duoi.Rows[0]["san_pham"].ToString();
                        // A blank note is sent as the fixed text "Hàng hóa".
                        if (ghi_chu.Trim() == "")
                        {
                            ghi_chu = "Hàng hóa";
                        }
                        string dt_gui = duoi.Rows[0]["dt_gui"].ToString();
                        string ten_gui = duoi.Rows[0]["ten_gui"].ToString();
                        // The login runs only while token is still empty, so normally once per
                        // confirmation, and the same token is reused for the following rows. The
                        // account is picked by office code.
                        if (token == "")
                        {
                            if (b_nsd.ma_dvi == "990")
                            {

                                token = P_BEST_LAY_TOKEN("<BEST_USER_1>", "<BEST_PASSWORD_1>");
                            }
                            if (b_nsd.ma_dvi == "991")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_2>", "<BEST_PASSWORD_2>");
                            }
                            if(b_nsd.ma_dvi == "994")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_3>", "<BEST_PASSWORD_3>");
                            }
                            if (b_nsd.ma_dvi == "301")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_3>", "<BEST_PASSWORD_4>");
                            }
                            if (b_nsd.ma_dvi == "300")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_4>", "<BEST_PASSWORD_4>");
                            }
                            if (b_nsd.ma_dvi == "101" || b_nsd.ma_dvi=="992")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_5>", "<BEST_PASSWORD_4>");
                            }
                        }
                        DataTable ma_order = null;
                        if (b_nsd.ma_dvi == "990")
                        {
                            ma_order = P_BEST_TAO_DON(token, so_hieu, ghi_chu, cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "ngũ hành sơn",
                           "hoà quý", "Số 1 Đường A", "Kho Miền Trung", "0900000001", tinh1, quan_huyen, calralix_xa, dchi, ten_nhan, dt_nhan, kgia,"1");

                        }    
                        if(b_nsd.ma_dvi == "991")
                        {
                            ma_order = P_BEST_TAO_DON(token, so_hieu, sp, cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "hải châu",
                            "hoà cường bắc", "Số 2 Đường B,", ten_gui, "0200000002", tinh1, quan_huyen, calralix_xa, dchi, ten_nhan, dt_nhan, kgia,"2");

                        }
                        if (b_nsd.ma_dvi == "994")
                        {
                            ma_order = P_BEST_TAO_DON(token, so_hieu, ghi_chu, cod, "1", "12490", "0", "0", "0", "0", 
                            "TP Hồ Chí Minh", "Bình Thạnh", "Phường 25", "Số 3 Đường C", "Kho phía Nam", "0900000003", tinh1, quan_huyen, calralix_xa, dchi, ten_nhan, dt_nhan, kgia,"2");

                        }
                        if (b_nsd.ma_dvi == "300")
                        {
                            ma_order = P_BEST_TAO_DON(token, so_hieu, ghi_chu, cod, "1", "12490", "0", "0", "0", "0", 
                          "Hà Nội", "Hà Đông", "Phúc La", "Số 4 Đường D ", ten_gui, dt_gui, tinh1, quan_huyen, calralix_xa, dchi, ten_nhan, dt_nhan, kgia,"1");

                        }
                        if (b_nsd.ma_dvi == "301")
                        {
                            ma_order = P_BEST_TAO_DON(token, so_hieu, ghi_chu, cod, "1", "12490", "0", "0", "0", "0",
                         "Bắc Giang", "Thành phố Bắc Giang", "Thọ Xương", "Số 5 Đường E", ten_gui, dt_gui, tinh1, quan_huyen, calralix_xa, dchi, ten_nhan, dt_nhan, kgia,"1");

                        }
                        if (b_nsd.ma_dvi == "101" )
                        {
                            ma_order = P_BEST_TAO_DON(token, so_hieu, ghi_chu, cod, "1", "12490", "0", "0", "0", "0",
                    "Hải Dương", "Bình Giang", "Bình Minh", "Số 6 Đường F", ten_gui, dt_gui, tinh1, quan_huyen, calralix_xa, dchi, ten_nhan, dt_nhan, kgia,"2");
                        }
                        if (b_nsd.ma_dvi == "992")
                        {
                            ma_order = P_BEST_TAO_DON(token, so_hieu, ghi_chu, cod, "1", "12490", "0", "0", "0", "0",
                    "Hải Phòng", "Hải An", "Đông Hải 1", "Số 7 Đường G", "Kho phía Bắc", "0900000004", tinh1, quan_huyen, calralix_xa, dchi, ten_nhan, dt_nhan, kgia,"2");

                        }
                        // Column 0 equal to "1" means the order was created, and its "Code" value
                        // becomes the partner bill number. Any other value sends the parcel to
                        // loi_bill, with the message from column 1, and the loop goes on.
                        if (ma_order.Rows[0][0].ToString() == "1")
                        {
                            string ma = ma_order.Rows[0]["Code"].ToString();
                            ban.Rows[i]["bill_dtac"] = ma;
                        }
                        else
                        {
                            loi_bill.Rows.Add();
                            int i_loi = loi_bill.Rows.Count - 1;
                            loi_bill.Rows[i_loi]["so_hieu"] = so_hieu;
                            loi_bill.Rows[i_loi]["loi"] = ma_order.Rows[0][1].ToString();
                        }
                    }
                }

                // Office 770 with partner "247" creates the orders through P_247_TAO_DON. Here a
                // single failed parcel shows a message and returns before the save, so the whole
                // list stays unconfirmed.
                if (b_nsd.ma_dvi == "770" & b_ctac == "247")
                {
                    string token = "";

                    for (int i = 0; i < ban.Rows.Count; i++)
                    {
                        string so_hieu = ban.Rows[i]["so_hieu"].ToString();
                        string so_id = ban.Rows[i]["so_id"].ToString();
                        string cod = ban.Rows[i]["cod"].ToString();
                        string tinh = ban.Rows[i]["tinh"].ToString();
                        string dchi = ban.Rows[i]["dchi"].ToString();



                        DataTable duoi = P_BILL_GOC(so_id);
                        string quan_huyen = duoi.Rows[0]["quan_huyen"].ToString();
                        string calralix_xa = duoi.Rows[0]["calralix_xa"].ToString();
                        string ten_nhan = duoi.Rows[0]["ten_nhan"].ToString();
                        string dt_nhan = duoi.Rows[0]["dt_nhan"].ToString();
                        string ghi_chu = duoi.Rows[0]["ghi_chu"].ToString();
                        string loai_bp = duoi.Rows[0]["loai_bp"].ToString();
                        string dv = duoi.Rows[0]["dv"].ToString();
                        
                        // product_type is always "TL". loai_bp "1" is sent as "DE" and "4" as
                        // "DF"; any other value is sent unchanged.
                        string product_type = "TL";
                        if(loai_bp == "1")
                        {
                            loai_bp = "DE";
                        }    
                        if(loai_bp == "4")
                        {
                            loai_bp = "DF";
                        }
                        // Logs in once, on the first parcel, and reuses the token for the rest.
                        if (token == "")
                        {

                            token = P_247_LAY_TOKEN("<247_USER>", "<247_PASSWORD>");
                        }
                        DataTable ma_order = P_247_TAO_DON("4909", token, "6230", "0900000005", dt_nhan, ten_nhan, dchi, tinh, quan_huyen, calralix_xa,
                            "0900000005", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Số 10 Đường K, Thành phố Hà Nội",
                            "Số 10 Đường K, Thành phố Hà Nội", "0", "0", "0", "1", ghi_chu, loai_bp, product_type, "0", so_hieu, "0", dv);

                        // The same success rule as the first partner branch: column 0 is "1" and
                        // the code comes from "Code".
                        if (ma_order.Rows[0][0].ToString() == "1")
                        {
                            string ma = ma_order.Rows[0]["Code"].ToString();
                            ban.Rows[i]["bill_dtac"] = ma;
                        }
                        else
                        {
                            // Parcels processed before this one already have bill_dtac set, but
                            // returning here skips the save.
                            MessageBox.Show("Lỗi bill: " + so_hieu);
                            return;
                        }
                    }
                }

                // Partner "JVT" goes through the same P_247_TAO_DON call with the same fixed
                // values as the 770 branch, for any office.
                if (b_ctac == "JVT")
                {
                    string token = "";

                    for (int i = 0; i < ban.Rows.Count; i++)
                    {
                        string so_hieu = ban.Rows[i]["so_hieu"].ToString();
                        string so_id = ban.Rows[i]["so_id"].ToString();
                        string cod = ban.Rows[i]["cod"].ToString();
                        string tinh = ban.Rows[i]["tinh"].ToString();
                        string dchi = ban.Rows[i]["dchi"].ToString();



                        DataTable duoi = P_BILL_GOC(so_id);
                        string quan_huyen = duoi.Rows[0]["quan_huyen"].ToString();
                        string calralix_xa = duoi.Rows[0]["calralix_xa"].ToString();
                        string ten_nhan = duoi.Rows[0]["ten_nhan"].ToString();
                        string dt_nhan = duoi.Rows[0]["dt_nhan"].ToString();
                        string ghi_chu = duoi.Rows[0]["ghi_chu"].ToString();
                        string loai_bp = duoi.Rows[0]["loai_bp"].ToString();
                        string dv = duoi.Rows[0]["dv"].ToString();
                        
                        string product_type = "TL";
                        if(loai_bp == "1")
                        {
                            loai_bp = "DE";
                        }    
                        if(loai_bp == "4")
                        {
                            loai_bp = "DF";
                        }
                        if (token == "")
                        {

                            token = P_247_LAY_TOKEN("<247_USER>", "<247_PASSWORD>");
                        }
                        DataTable ma_order = P_247_TAO_DON("4909", token, "6230", "0900000005", dt_nhan, ten_nhan, dchi, tinh, quan_huyen, calralix_xa,
                            "0900000005", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Số 10 Đường K, Thành phố Hà Nội",
                            "Số 10 Đường K, Thành phố Hà Nội", "0", "0", "0", "1", ghi_chu, loai_bp, product_type, "0", so_hieu, "0", dv);

                        if (ma_order.Rows[0][0].ToString() == "1")
                        {
                            string ma = ma_order.Rows[0]["Code"].ToString();
                            ban.Rows[i]["bill_dtac"] = ma;
                        }
                        else
                        {
                            MessageBox.Show("Lỗi bill: " + so_hieu);
                            return;
                        }
                    }
                }
                // Runs for partner "NORRODOR" only at office 234. The order data comes from
                // P_BILL_GOC_01, which returns the bill in table 0 and its item lines in table 1.
                if (b_ctac == "NORRODOR" & b_nsd.ma_dvi=="234")
                {
                    string token = "";
                    if (b_nsd.ma_dvi == "234")
                    {
                        token = "<NORRODOR_TOKEN_234>";
                    }
                    if (b_nsd.ma_dvi == "430")
                    {
                        token = "<NORRODOR_TOKEN_430>";
                    }
                    

                    for (int i = 0; i < ban.Rows.Count; i++)
                    {
                        string so_hieu = ban.Rows[i]["so_hieu"].ToString();
                        string so_id = ban.Rows[i]["so_id"].ToString();
                        string cod = ban.Rows[i]["cod"].ToString();
                        string dchi = ban.Rows[i]["dchi"].ToString();

                        double kl = 0;
                        try
                        {
                            kl = double.Parse(ban.Rows[i]["kluong_phat"].ToString());
                        }
                        catch { }
                        DataSet all_norrodor = P_BILL_GOC_01(so_id, "NORRODOR");
                        DataTable bill = all_norrodor.Tables[0];
                        DataTable item = all_norrodor.Tables[1];
                        
                        string tinh = bill.Rows[0]["tinh"].ToString();
                        string service = "LCOD";
                        // The service code defaults to "LCOD" and becomes "PHS" for office 234
                        // when the bill's tinh is "1", or for office 430 when it is "51".
                        if (b_nsd.ma_dvi == "234" & tinh == "1") service = "PHS";
                        if(b_nsd.ma_dvi=="430"& tinh == "51")
                            service = "PHS";
                        string quan_huyen = bill.Rows[0]["quan_huyen"].ToString();
                        string calralix_xa = bill.Rows[0]["calralix_xa"].ToString();
                        string ten_nhan = bill.Rows[0]["ten_nhan"].ToString();
                        string dt_nhan = bill.Rows[0]["dt_nhan"].ToString();
                        string ghi_chu = bill.Rows[0]["ghi_chu"].ToString();
                        string so_kien= bill.Rows[0]["so_kien"].ToString();
                        string dt_gui = bill.Rows[0]["dt_gui"].ToString();
                        string ten_gui = bill.Rows[0]["ten_gui"].ToString();
                        string time_send = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        string kgia = bill.Rows[0]["kgia"].ToString();
                        double kluong = 0;
                        item.TableName = "items";
                        // Newtonsoft serializes a DataTable as an array of row objects, so this
                        // builds text of the form { 'items':[{...},...]} with single-quoted keys
                        // around the array.
                        string items = " { 'items':" +JsonConvert.SerializeObject( item)+"}";
                        try
                        {
                            kluong = double.Parse(bill.Rows[0]["kluong"].ToString());
                        }
                        catch { }
                        // The kluong_phat weight from the grid overrides the bill weight when it
                        // is non-zero. For example, a bill weight of 1.2 with kluong_phat 2 sends
                        // 2, while kluong_phat 0 or unparseable sends 1.2.
                        if (kl != 0)
                        {
                            kluong = kl;
                        }
                        DataTable ma_order = null;
                        if (b_nsd.ma_dvi == "234")
                        {
                           ma_order = P_NORRODOR_TAO_DON(token, so_hieu, "0", ten_gui, "Số 8 Đường H, Hà Nội", dt_gui,
                        "lienhe@mail.example", "192", "8", "1", ten_nhan, dchi, dt_nhan, "", calralix_xa, quan_huyen, ghi_chu, "", so_kien, kgia, kluong.ToString(), 
                        "HH", "3", service, "", "", cod,items);
                        }   
                        else if (b_nsd.ma_dvi == "430")
                        {
                            ma_order = P_NORRODOR_TAO_DON(token, so_hieu, "0", ten_gui, "Số 9 Đường I, Biên Hòa, Đồng Nai", dt_gui,
                        "lienhe@mail.example", "9948", "579", "51", ten_nhan, dchi, dt_nhan, "", calralix_xa, quan_huyen, ghi_chu, "", so_kien, kgia, kluong.ToString(), "HH", "3",
                                service, "", "", cod, items);
                        }
                        // A result with more than one column is taken as success and read from
                        // ORDER_NUMBER. A one-column result carries the error text in "loi", and
                        // the handler returns before the save.
                        if (ma_order.Columns.Count>1)
                        {
                           
                            string ma = ma_order.Rows[0]["ORDER_NUMBER"].ToString();
                            ban.Rows[i]["bill_dtac"] = ma;
                        }
                        else
                        {
                            string loi = ma_order.Rows[0]["loi"].ToString();
                            MessageBox.Show("Lỗi bill: " + so_hieu+" "+loi);
                            return;
                        }
                    }
                }

                // Office 991 with partner "GHSV" uses the same bill and item lookup and the same
                // weight override as the branch above.
                if (b_ctac == "GHSV" & b_nsd.ma_dvi == "991")
                {


                    for (int i = 0; i < ban.Rows.Count; i++)
                    {
                        string so_hieu = ban.Rows[i]["so_hieu"].ToString();
                        string so_id = ban.Rows[i]["so_id"].ToString();
                        string cod = ban.Rows[i]["cod"].ToString();
                        string dchi = ban.Rows[i]["dchi"].ToString();

                        double kl = 0;
                        try
                        {
                            kl = double.Parse(ban.Rows[i]["kluong_phat"].ToString());
                        }
                        catch { }
                        DataSet all_norrodor = P_BILL_GOC_01(so_id, "GHSV");
                        DataTable bill = all_norrodor.Tables[0];
                        DataTable item = all_norrodor.Tables[1];
                        
                        string tinh = bill.Rows[0]["tinh"].ToString();
                        string quan_huyen = bill.Rows[0]["quan_huyen"].ToString();
                        string calralix_xa = bill.Rows[0]["calralix_xa"].ToString();
                        string ten_nhan = bill.Rows[0]["ten_nhan"].ToString();
                        string dt_nhan = bill.Rows[0]["dt_nhan"].ToString();
                        string ghi_chu = bill.Rows[0]["ghi_chu"].ToString();
                        string dt_gui = bill.Rows[0]["dt_gui"].ToString();
                        string ten_gui = bill.Rows[0]["ten_gui"].ToString();
                        string time_send = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        string kgia = bill.Rows[0]["kgia"].ToString();
                        double kluong = 0;
                        item.TableName = "items";
                        string items = " { 'items':" +JsonConvert.SerializeObject( item)+"}";
                        try
                        {
                            kluong = double.Parse(bill.Rows[0]["kluong"].ToString());
                        }
                        catch { }
                        if (kl != 0)
                        {
                            kluong = kl;
                        }
                       
                        // The token and the value "540" are passed as literals; all other values
                        // come from the bill and the row.
                        DataTable ma_order = P_GHSV_TAO_DON("<GHSV_TOKEN>", "540","Hàng",kluong.ToString(), cod, so_hieu,
                            tinh, quan_huyen, calralix_xa, dchi, ten_nhan, dt_nhan,kgia, ghi_chu);


                        


                        // Success is judged only by the shape of the result: more than five
                        // columns means an order, and its code comes from required_code. Otherwise
                        // the "msg" column is shown and the handler returns without saving.
                        if (ma_order.Columns.Count>5)
                        {
                            string ma = ma_order.Rows[0]["required_code"].ToString();
                            ban.Rows[i]["bill_dtac"] = ma;
                        }
                        else
                        {
                            string loi = ma_order.Rows[0]["msg"].ToString();
                            MessageBox.Show("Lỗi bill: " + so_hieu+" "+loi);
                            return;
                        }
                    }
                }

                // Parcels the first partner branch rejected are removed from the rows to save,
                // matched by so_hieu.
                if (loi_bill.Rows.Count > 0)
                {
                    for (int i = 0;i< loi_bill.Rows.Count;i++)
                    {
                        string so_hieu = loi_bill.Rows[i]["so_hieu"].ToString();
                        bang.P_BO_HANG(ref ban, "so_hieu", so_hieu);
                    }    
                }    
        
                // All remaining rows, including any bill_dtac codes just received, go to the
                // procedure as a single XML string.
                string ma_xml = bang.bang_xml(ban);
                // Two parameter sets are built: nine values, and eleven with knoi and phi_kn
                // added. Which one is sent depends on the procedure chosen below.
                object[] _thamso = new object[] { ma_xml, ngay_nhan, b_ctac, b_so_id_ctu, this.ten_ctu.Text, chuyen.OBJ_S(this.tui_so.Value),
                 this.gio.Text, ngay_kh_den, kluong_bke };
                object[] _thamsos = new object[] { ma_xml, ngay_nhan, b_ctac, b_so_id_ctu, this.ten_ctu.Text, chuyen.OBJ_S(this.tui_so.Value),
                 this.gio.Text, ngay_kh_den, kluong_bke,knoi,phi_kn.Value.ToString() };
                // The procedure is picked by office code, and later matches override earlier ones.
                // For example, office 751 saves through CPN_KT_XN_BP_CUOC_DI_750_1 with eleven
                // parameters, office 920 through its own procedure with nine, and an office not
                // listed through CPN_KT_XN_BP_CUOC_DI_1 with nine.
                string tenc = "CPN_KT_XN_BP_CUOC_DI_1";
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
                    tenc = "CPN_KT_XN_BP_CUOC_DI_740";
                if (b_nsd.ma_dvi == "210") tenc = "CPN_KT_XN_BP_CUOC_DI_210";
                if (b_nsd.ma_dvi == "750" || b_nsd.ma_dvi == "751") tenc = "CPN_KT_XN_BP_CUOC_DI_750_1";
                if (b_nsd.ma_dvi == "920") tenc = "CPN_KT_XN_BP_CUOC_DI_920_1";
                // Offices 320 and 590 use CPN_KT_XN_BP_CUOC_DI_2 with the eleven-value set.
                if (b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "590")
                {
                    tenc = "CPN_KT_XN_BP_CUOC_DI_2";
                    dbsql.P_GOIHAM(_thamsos, tenc);
                }
                else if (b_nsd.ma_dvi == "750" || b_nsd.ma_dvi == "751")
                    dbsql.P_GOIHAM(_thamsos, tenc);
                else dbsql.P_GOIHAM(_thamso, tenc);
                // After the save, office 650 posts a fixed forwarding status for each parcel whose
                // ma_kh is "SNAPPY". The match ignores case, because ToUpper is applied first.
                if (b_nsd.ma_dvi == "650")
                {
                    for (int i = 0; i < ban.Rows.Count; i++)
                    {
                        if (ban.Rows[i]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                        {
                            string so_hieu_snappy = ban.Rows[i]["so_hieu"].ToString();
                            string so_id_snappy = ban.Rows[i]["so_id"].ToString();
                            string trang_thai_snappy = "Chuyển tiếp";
                            string ngay_snappy = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            string buu_cuc_snappy = "THN Hà nội";
                            // The status goes with stt "3" and the current time as dd/MM/yyyy
                            // HH:mm. The returned text is not checked, so a failed post does not
                            // stop the confirmation.
                            string snappy = P_LO_TRINH(so_hieu_snappy, trang_thai_snappy, "3", ngay_snappy, buu_cuc_snappy, so_id_snappy);

                        }
                    }
                }
                      
            
                // Refreshes the list grid so the confirmed list is re-queried, then clears the
                // parcel grid.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();



                MessageBox.Show("Xác nhận số liệu đi thành công");
                if (loi_bill.Rows.Count > 0)
                {
                    // Failed bills are joined as so_hieu-error with no separator between entries:
                    // two failures give text like "A1-err1B2-err2".
                    string loi_hang = "";
                    for (int i = 0; i < loi_bill.Rows.Count; i++)
                    {
                        loi_hang += loi_bill.Rows[i]["so_hieu"].ToString();
                        loi_hang = loi_hang + "-" + loi_bill.Rows[i]["loi"].ToString();
                    }
                    MessageBox.Show("Bill lỗi: " +loi_hang);
                }    

                // P_MOI runs only after a successful save; any return or exception above leaves
                // the form as it was.
                P_MOI();
            }
            catch (SqlException loi)
            {
                // Database errors and all other exceptions, including those from partner calls or
                // missing bill rows, end in a message box.
                MessageBox.Show("loi: " + loi.Message);
            }
            catch (Exception loi)
            {
                MessageBox.Show("loi: " + loi.Message);
            }

        }
        /// <summary>
        /// Fetches the bill and its item lines for one parcel and partner code through CPN_DT_BP.
        /// Any exception is swallowed and null is returned; the caller's Tables access then throws,
        /// and the confirm handler's outer catch reports that.
        /// </summary>
        private DataSet P_BILL_GOC_01(string b_so_id,string b_ma_dtac)
        {
            DataSet dt = null;
            try
            {
                dt= dbsql.Fds_LKE(new object[] { b_so_id,b_ma_dtac }, "CPN_DT_BP");
            }
            catch { }
            return dt;


        }
        /// <summary>
        /// Creates an Express.snappy.norrodor object and returns the result of snappy_lo_trinh, with
        /// the arguments passed in the same order.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor tao = new Express.snappy.norrodor();
            string a = tao.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
            return a;
        }
    }
    #endregion
    #endregion
}
