/*
 * Drives a form that confirms outgoing parcel lists: it lists pending lists for a date and type,
 * loads one list's parcels into an editable grid, then validates and saves them. Clicking a row in
 * the list grid runs CHUYEN_HANG, which stores that list's id in the b_so_id_ctu field and fills
 * the header controls; btn_xn_Click later reads that field, so a row must be picked before
 * confirming. On confirm, the parcel grid is copied to a table and its numbers are cleaned. For
 * some unit and partner pairs, each parcel is first sent to a partner service to get the partner's
 * bill number. The table is then saved as XML through a stored procedure, and the list grid is
 * refreshed.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using Express;
using Infragistics.Win.UltraWinGrid;
using System.Data;

using System.Data.SqlClient;
using Express.snappy;
using System.Net.Http;

namespace transporter.Forms.KT
{
    public partial class bke_di_660 : Cthuvien.fnhap
    {
        /// <summary>
        /// Reloads the pending-list grid (gr_ctu_xn) for the date in ngay_ht and the type chosen in
        /// loai_tp; btn_xn_Click calls it again after a save so confirmed lists drop out.
        /// </summary>
        private void P_LKE_XN()
        {
            // CNG_CSO converts the displayed date into the form the listing procedure takes as its
            // first parameter.
            string dt1 = chuyen.CNG_CSO(ngay_ht.Text);
            // Keeps 0 when reading the combo's index throws, so a failure there falls back to type
            // "0".
            int xxx = 0;
            string loai = "0";
            try
            {
                xxx = loai_tp.SelectedIndex;
            }

            catch
            {
            }
            // Indexes 1, 2 and 3 map to the same digit as text; index 0, -1 (nothing selected) and
            // anything higher all send "0".
            if (xxx == 1)
            {
                loai = "1";
            }
            else if (xxx == 2)
            {
                loai = "2";
            }
            else if (xxx == 3)
            {
                loai = "3";
            }else
            {
                loai = "0";
            }

            // The date and the type are passed in that order to the listing procedure.
            DataTable dt = dbsql.Fdt_LKE(new object[] { dt1,loai }, "CPN_BP_DI_XN_LKE_2_1");
            bang.bang_ultra_all(ref ultraDataSource3, dt, 0);
            gr_ctu_xn .DataSource = ultraDataSource3;

        }


        /// <summary>
        /// Loads the parcels of one list into gr_lke and copies its header fields from the
        /// pending-list grid into the form; it also sets b_so_id_ctu, which btn_xn_Click uses as
        /// the list to confirm.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            se.se_nsd _dt = se.Fse_KTRA();
            // Province and weight are locked for editing; the other cells stay editable and are
            // read back on confirm.
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;

            b_so_id_ctu = b_so_id_ct;

            object[] pas = new object[] { b_so_id_ctu };
            string proc = "CPN_CTU_DI_CUOC_PHAT_XN_CT";

            // Unit 210 reads its parcels through its own procedure; every other unit uses the
            // default one.
            if(_dt.ma_dvi == "210")
            {
                proc = "CPN_CTU_DI_CUOC_PHAT_XN_CT_210";
            }

            DataTable dt = dbsql.Fdt_LKE(pas, proc);
            // Drops the ten_nnhan column before binding, so the grid never shows it.
            bang.P_BO_COT(ref dt, "ten_nnhan");

            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;

            // Reads the first parcel's province text; the number format below depends on how long
            // it is.
            string kk = gr_lke.Rows[0].Cells["tinh"].Text;

            // Only when the text has exactly two characters do the two charge columns get the
            // pattern ###.###.###.##; any other length keeps the grid's default format.
            if (kk.Length == 2)
            {
                string format_kluong = "###.###.###";
                format_kluong += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format_kluong;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_kluong;
            }


            // The header comes from the row in the pending-list grid whose so_id_ctu equals the
            // chosen id. P_ROW_TEXT fills the form controls named in the list from the matching
            // columns.
            DataTable dt1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int mm = bang.Fi_TIM_ROW(dt1, "so_id_ctu",b_so_id_ctu);
            try
            {
                DataRow r1 = dt1.Rows[mm];
                form.P_ROW_TEXT(this, r1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");

              
                // Shows six characters of the id, starting at index 8. For example,
                // "ABCDEFGH123456" gives "123456". An id shorter than 14 characters throws here.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
             
            }
            catch
            { }

            CT_XEM();
        }

        /// <summary>
        /// Takes the id of the clicked pending list, trimmed, and loads it; the trim keeps the same
        /// id format that btn_xn_Click later saves.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {

            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();


            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Confirms the loaded list. It checks the mode, partner, dates, name and weight, then
        /// cleans the parcel rows. Next it gets partner bill numbers for the unit and partner pairs
        /// that need them and drops rows whose partner request failed. Finally it saves through a
        /// unit-specific procedure and refreshes the form. Every validation failure shows a message
        /// and returns before anything is saved.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Confirming is blocked while the chk_lactuyen mode is checked.
            if (chk_lactuyen.Checked == true)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }

            se.se_nsd _dt = se.Fse_KTRA();
            

            DataTable dt1;

            // The partner code must equal the ma column of some row returned by BP_MA_BCUOC_DT;
            // comparison is exact text, so case and spaces matter.
            DataTable bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();

                return;
            }
            else
            {
             
                // "K" means no match was found, and "C" means one was; the loop stops at the first
                // match.
                string uu = "K";
                for (int i = 0; i < bcuoc.Rows.Count; i++)
                {
                  
                    if (ma_dtac.Value.ToString()== bcuoc.Rows[i]["ma"].ToString())
                    {
                        uu = "C";
                        break;
                    }

                  

                }

                if (uu=="K")
                {
                    MessageBox.Show("loi:Sai mã đối tác:loi");
                    ma_dtac.Focus();
                    return;
                }
            }


            // Reads the edited parcel grid into a table and lowercases the column names, so the
            // lowercase names used below match whatever the grid calls them.
            dt1 = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dt1);


            for (int i = 0; i < dt1.Rows.Count; i++)
            {

                // Removes thousands separators and turns blanks into "0". For example, "1,250,000"
                // becomes "1250000" and " " becomes "0". This is done for cod, ppnl and tong
                // before the table is turned into XML.
                dt1.Rows[i]["cod"] = dt1.Rows[i]["cod"].ToString().Replace(",", "");

                if (dt1.Rows[i]["cod"].ToString().Trim() == "") dt1.Rows[i]["cod"] = "0";



                dt1.Rows[i]["ppnl"] = dt1.Rows[i]["ppnl"].ToString().Replace(",", "");
                if (dt1.Rows[i]["ppnl"].ToString().Trim() == "") dt1.Rows[i]["ppnl"] = "0";

                dt1.Rows[i]["tong"] = dt1.Rows[i]["tong"].ToString().Replace(",", "");
                if (dt1.Rows[i]["tong"].ToString().Trim() == "") dt1.Rows[i]["tong"] = "0";

            }


            // Names the table before it is serialized by bang_xml further down.
            dt1.TableName = "bp";

            for (int i = 0; i < dt1.Rows.Count; i++)
            {

                // Blank surcharge, penalty and district values become "0". These compare without
                // trimming, so a value holding only spaces is left as it is.
                if (dt1.Rows[i]["cuoc_bs"].ToString() == "")
                {
                    dt1.Rows[i]["cuoc_bs"] = "0";
                }

                if (dt1.Rows[i]["cuoc_phat"].ToString() == "")
                {
                    dt1.Rows[i]["cuoc_phat"] = "0";
                }

                if (dt1.Rows[i]["huyen"].ToString() == "")
                {
                    dt1.Rows[i]["huyen"] = "0";
                }

                try
                {
                    // Rounds weight to a whole number. For example, "2.6" becomes 3. Math.Round
                    // rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4. A weight that
                    // can't be parsed stays as it was.
                    dt1.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(dt1.Rows[i]["kluong"].ToString())).ToString());
                }
                catch
                {

                }

                // Renumbers the rows from 1 in their current grid order, so any row removed later
                // for a partner error leaves a gap in stt.
                dt1.Rows[i]["stt"] = i + 1;

            }


            // CNG_SO turns the date text into a number; both checks below compare it to 30000101.
            int ngay = chuyen.CNG_SO(ngay_ht.Text);
            int ngay_dk = chuyen.CNG_SO(ngay_dk_den.Text);


            // Only units 148, 141 and 142 require the expected-arrival date to be different from
            // 30000101.
            if ((_dt.ma_dvi == "148") || (_dt.ma_dvi == "141") || (_dt.ma_dvi == "142"))
            {
                if (ngay_dk == 30000101)
                {
                    MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
                    ngay_dk_den.Focus();
                    return;
                }
            }
           



            if (ngay == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }

            string ten_bke = ten_ctu.Text.ToString();
            if (ten_bke == "")
            {
                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                ten_ctu.Focus();
                return;
            }

            string ma_dt = ma_dtac.Value.ToString();
            if (ma_dt == "")
            {
                MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                ma_dtac.Focus();
                return;
            }

            // Weight stays 0 when the kluong_bke value is empty or can't be parsed as a whole
            // number.
            int kluong = 0;
            try
            {
                kluong = int.Parse(kluong_bke.Value.ToString());
            }
            catch
             {
            }

            // Stays empty when nothing is selected in knoi, because reading SelectedValue then
            // throws and the error is ignored.
            string knoi_bp = "";
            try
            {
                knoi_bp = knoi.SelectedValue.ToString();
            }
            catch 
            { }
            

            
            try
            {
                
                // dt_loi has the same columns as the parcel table plus loi. Only the first partner
                // branch below adds to it, collecting failed rows instead of stopping.
                DataTable dt_loi = dt1.Clone();
                dt_loi.Columns.Add("loi", typeof(string));



                // Runs only when the user's unit is in this list and the partner code matches.
                // Each parcel gets a partner order, and bill_dtac is filled when it succeeds.
                if ((_dt.ma_dvi == "990" || _dt.ma_dvi == "991" || _dt.ma_dvi == "992" || _dt.ma_dvi == "994" || _dt.ma_dvi == "200" ||
                    _dt.ma_dvi == "300" || _dt.ma_dvi == "114"|| _dt.ma_dvi == "101") && ma_dt == "BEST")

                {


                    // The token is fetched on the first row and reused for the rest of the list,
                    // so there is one sign-in per confirm.
                    string token = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        
                       
                        string so_hieu = dt1.Rows[i]["so_hieu"].ToString();
                        string so_id = dt1.Rows[i]["so_id"].ToString();
                        string cod = dt1.Rows[i]["cod"].ToString();
                        string dchi = dt1.Rows[i]["dchi"].ToString();



                        // Receiver, address parts, declared value and note come from the parcel's
                        // original record. The first row of the result is used.
                        DataTable dt_chi_tiet_tn = P_BILL_GOC(so_id);
                        string huyen = dt_chi_tiet_tn.Rows[0]["quan_huyen"].ToString();
                        string xa = dt_chi_tiet_tn.Rows[0]["calralix_xa"].ToString();

                        string khach = dt_chi_tiet_tn.Rows[0]["ten_nhan"].ToString();
                        string dt_khach = dt_chi_tiet_tn.Rows[0]["dt_nhan"].ToString();
                        string kgia = dt_chi_tiet_tn.Rows[0]["kgia"].ToString();
                        string tinh = dt_chi_tiet_tn.Rows[0]["tinh"].ToString();

                        string NOTE = dt_chi_tiet_tn.Rows[0]["ghi_chu"].ToString();
                        string san_pham = dt_chi_tiet_tn.Rows[0]["san_pham"].ToString();
                        // A blank note is replaced with a fixed goods description before it is
                        // sent.
                        if (NOTE.Trim() == "")
                        {
                            NOTE = "Hàng hóa";
                        }

                        string dt_gui = dt_chi_tiet_tn.Rows[0]["dt_gui"].ToString();
                        string ten_gui = dt_chi_tiet_tn.Rows[0]["ten_gui"].ToString();



                        // Each unit signs in with its own account. A unit with no account here
                        // keeps an empty token, so the sign-in is tried again on the next row.
                        if (token == "")
                        {
                            if (_dt.ma_dvi == "990")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_1>", "<BEST_PASSWORD_1>");
                            }

                            if (_dt.ma_dvi == "991")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_2>", "<BEST_PASSWORD_2>");
                            }

                            if (_dt.ma_dvi == "994")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_3>", "<BEST_PASSWORD_3>");
                            }

                            if (_dt.ma_dvi == "301")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_3>", "<BEST_PASSWORD_4>");
                            }


                            if (_dt.ma_dvi == "300")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_4>", "<BEST_PASSWORD_4>");
                            }

                            if (_dt.ma_dvi == "101" || _dt.ma_dvi == "992")
                            {
                                token = P_BEST_LAY_TOKEN("<BEST_USER_5>", "<BEST_PASSWORD_4>");
                            }

                        }

                        // Each unit sends its own sender details. The last argument is "1" for
                        // some units and "2" for others, and is passed through unchanged.
                        DataTable bill_best = null;

                        if (_dt.ma_dvi == "990")
                        {
                            bill_best = P_BEST_TAO_DON(token, so_hieu, NOTE, cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "ngũ hành sơn", "hoà quý", "lô 1 khu mẫu", "Shop-DN", "0900000001", tinh, huyen, xa, dchi, khach, dt_khach, kgia, "1");
                        }

                        if (_dt.ma_dvi == "991")
                        {
                            bill_best = P_BEST_TAO_DON(token, so_hieu, san_pham, cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "hải châu", "hoà cường bắc", "1 đường mẫu,", ten_gui, "0900000002", tinh, huyen, xa, dchi, khach, dt_khach, kgia, "2");
                        }

                        if (_dt.ma_dvi == "994")
                        {
                            bill_best = P_BEST_TAO_DON(token, so_hieu, NOTE, cod, "1", "12490", "0", "0", "0", "0", "TP Hồ Chí Minh", "Bình Thạnh", "Phường 25", "2 đường mẫu", "Shop-HCM", "0900000003", tinh, huyen, xa, dchi, khach, dt_khach, kgia, "2");
                        }


                        if (_dt.ma_dvi == "300")
                        {
                            bill_best = P_BEST_TAO_DON(token, so_hieu, NOTE, cod, "1", "12490", "0", "0", "0", "0", "Hà Nội", "Hà Đông", "Phúc La", "3 đường mẫu ", ten_gui, dt_gui, tinh, huyen, xa, dchi, khach, dt_khach, kgia, "1");
                        }

                        if (_dt.ma_dvi == "301")
                        {
                            bill_best = P_BEST_TAO_DON(token, so_hieu, NOTE, cod, "1", "12490", "0", "0", "0", "0", "Bắc Giang", "Thành phố Bắc Giang", "Thọ Xương", "4 đường mẫu", ten_gui, dt_gui, tinh, huyen, xa, dchi, khach, dt_khach, kgia, "1");
                        }

                        if (_dt.ma_dvi == "101")
                        {
                            bill_best = P_BEST_TAO_DON(token, so_hieu, NOTE, cod, "1", "12490", "0", "0", "0", "0", "Hải Dương", "Bình Giang", "Bình Minh", "thôn mẫu", ten_gui, dt_gui, tinh, huyen, xa, dchi, khach, dt_khach, kgia, "2");

                        }


                        if (_dt.ma_dvi == "992")
                        {
                            bill_best = P_BEST_TAO_DON(token, so_hieu, NOTE, cod, "1", "12490", "0", "0", "0", "0", "Hải Phòng", "Hải An", "Đông Hải 1", "5 đường mẫu", "Shop-HP", "0900000004", tinh, huyen, xa, dchi, khach, dt_khach, kgia, "2");

                        }


                        // Success is read from the first cell being "1"; the partner bill number
                        // then comes from the Code column.
                        if (bill_best.Rows[0][0].ToString() == "1")
                        {
                            string bill = bill_best.Rows[0]["Code"].ToString();

                            dt1.Rows[i]["bill_dtac"] = bill;


                        }
                        else
                        {

                           

                            // A failed parcel is recorded with its number and the second cell of
                            // the result as the error text. The loop goes on, and the row is
                            // removed before saving.
                            dt_loi.Rows.Add();
                            int r = dt_loi.Rows.Count - 1;

                            dt_loi.Rows[r]["so_hieu"] = so_hieu;

                            dt_loi.Rows[r]["loi"] = bill_best.Rows[0][1].ToString();
                        }

                    }
                }


                // Runs only for unit 770 with this partner code. Unlike the branch above, the
                // first failed parcel shows a message and returns, so nothing in the list is
                // saved.
                if (_dt.ma_dvi == "770" && ma_dt == "247")
                {
                    string token = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {

                        string so_hieu = dt1.Rows[i]["so_hieu"].ToString();
                        string so_id = dt1.Rows[i]["so_id"].ToString();
                        string cod = dt1.Rows[i]["cod"].ToString();
                        string tinh = dt1.Rows[i]["tinh"].ToString();

                        string dchi = dt1.Rows[i]["dchi"].ToString();


                        DataTable dt_chi_tiet_tn = P_BILL_GOC(so_id);
                        string huyen = dt_chi_tiet_tn.Rows[0]["quan_huyen"].ToString();
                        string xa = dt_chi_tiet_tn.Rows[0]["calralix_xa"].ToString();

                        string khach = dt_chi_tiet_tn.Rows[0]["ten_nhan"].ToString();
                        string dt_khach = dt_chi_tiet_tn.Rows[0]["dt_nhan"].ToString();

                        string NOTE = dt_chi_tiet_tn.Rows[0]["ghi_chu"].ToString();
                        // The service code passes through unchanged except for two mappings: "1"
                        // becomes "DE" and "4" becomes "DF".
                        string LOAI_BP = dt_chi_tiet_tn.Rows[0]["loai_bp"].ToString();
                        string san_pham = dt_chi_tiet_tn.Rows[0]["dv"].ToString();
                        string so_kien = "TL";
                        if (LOAI_BP == "1")
                        {
                            LOAI_BP = "DE";
                        }

                        if (LOAI_BP == "4")
                        {
                            LOAI_BP = "DF";
                        }

                        if (token == "")
                        {
                            token = P_247_LAY_TOKEN("<247_USER>", "<247_PASSWORD>");
                        }


                        // Sender, account and address values are fixed. The parcel's receiver,
                        // address parts, note, service code and number are the per-row inputs.
                        DataTable bill_best = P_247_TAO_DON("4909", token, "6230", "0900000005", dt_khach, khach, dchi, tinh, huyen, xa, "0900000005", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Số 8 đường mẫu, Hà Nội", "Số 8 đường mẫu, Hà Nội",
                          "0", "0", "0", "1", NOTE, LOAI_BP, so_kien, "0", so_hieu, "0", san_pham);


                        if (bill_best.Rows[0][0].ToString() == "1")
                        {
                            string bill = bill_best.Rows[0]["Code"].ToString();

                            dt1.Rows[i]["bill_dtac"] = bill;


                        }
                        else
                        {
                            MessageBox.Show("Lỗi bill: " + so_hieu);
                            return;
                        }



                    }
                }






                // Runs for this partner code whatever the unit. It uses the same sign-in and order
                // calls and the same stop-on-first-error rule as the branch above.
                if (ma_dt == "JVT")
                {
                    string token = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {

                        string so_hieu = dt1.Rows[i]["so_hieu"].ToString();
                        string so_id = dt1.Rows[i]["so_id"].ToString();
                        string cod = dt1.Rows[i]["cod"].ToString();
                        string tinh = dt1.Rows[i]["tinh"].ToString();

                        string dchi = dt1.Rows[i]["dchi"].ToString();


                        DataTable dt_chi_tiet_tn = P_BILL_GOC(so_id);
                        string huyen = dt_chi_tiet_tn.Rows[0]["quan_huyen"].ToString();
                        string xa = dt_chi_tiet_tn.Rows[0]["calralix_xa"].ToString();

                        string khach = dt_chi_tiet_tn.Rows[0]["ten_nhan"].ToString();
                        string dt_khach = dt_chi_tiet_tn.Rows[0]["dt_nhan"].ToString();

                        string NOTE = dt_chi_tiet_tn.Rows[0]["ghi_chu"].ToString();
                        string LOAI_BP = dt_chi_tiet_tn.Rows[0]["loai_bp"].ToString();
                        string san_pham = dt_chi_tiet_tn.Rows[0]["dv"].ToString();
                        string so_kien = "TL";
                        if (LOAI_BP == "1")
                        {
                            LOAI_BP = "DE";
                        }

                        if (LOAI_BP == "4")
                        {
                            LOAI_BP = "DF";
                        }

                        if (token == "")
                        {
                            token = P_247_LAY_TOKEN("<247_USER>", "<247_PASSWORD>");
                        }


                        DataTable bill_best = P_247_TAO_DON("4909", token, "6230", "0900000005", dt_khach, khach, dchi, tinh, huyen, xa, "0900000005", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Số 8 đường mẫu, Hà Nội", "Số 8 đường mẫu, Hà Nội",
                          "0", "0", "0", "1", NOTE,LOAI_BP, so_kien, "0", so_hieu, "0", san_pham);


                        if (bill_best.Rows[0][0].ToString() == "1")
                        {
                            string bill = bill_best.Rows[0]["Code"].ToString();

                            dt1.Rows[i]["bill_dtac"] = bill;


                        }
                        else
                        {
                            MessageBox.Show("Lỗi bill: " + so_hieu);
                            return;
                        }



                    }
                }


                // Runs only for unit 234 with this partner code. The token is a fixed value chosen
                // by unit.
                if (ma_dt == "NORRODOR" && _dt.ma_dvi == "234")
                {
                    string token = "";
                    if (_dt.ma_dvi == "234")
                    {
                        token = "<NORRODOR_TOKEN_234>";

                    }

                    if (_dt.ma_dvi == "430")
                    {
                        token = "<NORRODOR_TOKEN_430>";

                    }

                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {

                        string so_hieu = dt1.Rows[i]["so_hieu"].ToString();
                        string so_id = dt1.Rows[i]["so_id"].ToString();
                        string cod = dt1.Rows[i]["cod"].ToString();
                        string dchi = dt1.Rows[i]["dchi"].ToString();
                        // The weight from the kluong_phat column stays 0 when blank or unparsable;
                        // 0 means the order uses the original record's weight instead.
                        double kluong_goc = 0;

                        try
                        {
                           kluong_goc = double.Parse(dt1.Rows[i]["kluong_phat"].ToString());
                        }
                        catch
                        {

                        }


                        // The lookup returns two tables: the first holds the receiver and sender
                        // record, and the second holds the item lines sent with the order.
                        DataSet  ddd = P_BILL_GOC_01(so_id, ma_dt);
                        DataTable dt_thongtin = ddd.Tables[0];
                        DataTable details = ddd.Tables[1];

                        string tinh = dt_thongtin.Rows[0]["tinh"].ToString();

                        // The service type defaults to "LCOD" and becomes "PHS" when the unit and
                        // province code pair match. For example, unit 234 with province "1" gets
                        // "PHS".
                        string Servicetype = "LCOD";
                        if (_dt.ma_dvi == "234" && tinh == "1") Servicetype = "PHS";

                        if (_dt.ma_dvi == "430" && tinh == "51") Servicetype = "PHS";

                        string huyen = dt_thongtin.Rows[0]["quan_huyen"].ToString();
                        string xa = dt_thongtin.Rows[0]["calralix_xa"].ToString();

                        string khach = dt_thongtin.Rows[0]["ten_nhan"].ToString();
                        string dt_khach = dt_thongtin.Rows[0]["dt_nhan"].ToString();

                        string NOTE = dt_thongtin.Rows[0]["ghi_chu"].ToString();
                        string So_kien = dt_thongtin.Rows[0]["so_kien"].ToString();

                        string dt_gui = dt_thongtin.Rows[0]["dt_gui"].ToString();
                        string ten_gui = dt_thongtin.Rows[0]["ten_gui"].ToString();
                        string create_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        string kgia = dt_thongtin.Rows[0]["kgia"].ToString();

                        double kluong_don = 0;

                       details.TableName = "items";

                        // Newtonsoft turns the item table into an array of row objects, and that
                        // array is wrapped under an items key before being sent with the order.
                        string json = " { 'items':" + Newtonsoft.Json.JsonConvert.SerializeObject(details)
                            + "}";
                        

                        try
                        {
                            kluong_don = double.Parse(dt_thongtin.Rows[0]["kluong"].ToString());
                        }
                        catch
                        {

                        }

                        // A nonzero weight from the kluong_phat column wins. For example,
                        // kluong_phat 1.5 and a recorded kluong of 2 send 1.5; kluong_phat 0 sends
                        // 2.
                        if (kluong_goc != 0)
                        {
                            kluong_don = kluong_goc;
                        }

                        DataTable bill = null;
                        if (_dt.ma_dvi == "234")
                        {
                            bill = P_NORRODOR_TAO_DON(token, so_hieu, "0", ten_gui, "6 đường mẫu", dt_gui, "shop@mail.example", "192", "8", "1", khach, dchi, dt_khach, "", xa, huyen, NOTE, "", So_kien, kgia, kluong_don.ToString(), "HH", "3", Servicetype, "", "", cod, json);
                        }
                        else if (_dt.ma_dvi == "430")
                        {
                            bill = P_NORRODOR_TAO_DON(token, so_hieu, "0", ten_gui, "7 đường mẫu", dt_gui, "shop@mail.example", "9948", "579", "51", khach, dchi, dt_khach, "", xa, huyen, NOTE, "", So_kien, kgia, kluong_don.ToString(), "HH", "3", Servicetype, "", "",cod, json);
                        }
                       

                        // The result is read by its shape: more than one column means success,
                        // with the bill in ORDER_NUMBER. Otherwise the single loi column holds the
                        // error, and the confirm stops before saving.
                        if (bill.Columns.Count > 1)
                        {
                            string bill_norrodor = bill.Rows[0]["ORDER_NUMBER"].ToString();

                            dt1.Rows[i]["bill_dtac"] = bill_norrodor;

                        }
                        else
                        {
                            string loi = bill.Rows[0]["loi"].ToString();

                            MessageBox.Show("Lỗi bill: " + so_hieu + " " + loi);
                            return;
                        }






                    }
                }


                // Runs only for unit 991 with this partner code. It builds the same item payload
                // and weight as the branch above and stops at the first error.
                if (ma_dt == "GHSV" && _dt.ma_dvi == "991")
                {


                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {

                        string so_hieu = dt1.Rows[i]["so_hieu"].ToString();
                        string so_id = dt1.Rows[i]["so_id"].ToString();
                        string cod = dt1.Rows[i]["cod"].ToString();
                        string dchi = dt1.Rows[i]["dchi"].ToString();

                        double kluong_goc = 0;
                        try
                        {
                            kluong_goc = double.Parse(dt1.Rows[i]["kluong_phat"].ToString());
                        }
                        catch
                        {

                        }


                        DataSet ddd = P_BILL_GOC_01(so_id, ma_dt);

                        DataTable dt_thongtin = ddd.Tables[0];
                        DataTable details = ddd.Tables[1];

                        string tinh = dt_thongtin.Rows[0]["tinh"].ToString();
                        string huyen = dt_thongtin.Rows[0]["quan_huyen"].ToString();
                        string xa = dt_thongtin.Rows[0]["calralix_xa"].ToString();

                        string khach = dt_thongtin.Rows[0]["ten_nhan"].ToString();
                        string dt_khach = dt_thongtin.Rows[0]["dt_nhan"].ToString();

                        string NOTE = dt_thongtin.Rows[0]["ghi_chu"].ToString();
                      

                        string dt_gui = dt_thongtin.Rows[0]["dt_gui"].ToString();
                        string ten_gui = dt_thongtin.Rows[0]["ten_gui"].ToString();
                        string create_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        string kgia = dt_thongtin.Rows[0]["kgia"].ToString();

                        double kluong_don = 0;

                        details.TableName = "items";

                        string json = " { 'items':" + Newtonsoft.Json.JsonConvert.SerializeObject(details)
                            + "}";


                        try
                        {
                            kluong_don = double.Parse(dt_thongtin.Rows[0]["kluong"].ToString());
                        }
                        catch
                        {

                        }

                        if (kluong_goc != 0)
                        {
                            kluong_don = kluong_goc;
                        }

                        DataTable bill = P_GHSV_TAO_DON("<GHSV_TOKEN>", "540", "Hàng", kluong_don.ToString(), cod, so_hieu, tinh, huyen, xa, dchi, khach, dt_khach, kgia, NOTE);

                        // More than five columns in the result means the order was created, and
                        // required_code becomes the partner bill. Otherwise msg holds the error
                        // text.
                        if (bill.Columns.Count > 5)
                        {
                            string bill_norrodor = bill.Rows[0]["required_code"].ToString();

                            dt1.Rows[i]["bill_dtac"] = bill_norrodor;

                        }
                        else
                        {
                            string loi = bill.Rows[0]["msg"].ToString();

                            MessageBox.Show("Lỗi bill: " + so_hieu + " " + loi);
                            return;
                        }






                    }
                }

             

                // Removes every parcel recorded as failed from the table before it is saved, so
                // only parcels that got a partner bill, or needed none, are confirmed.
                if (dt_loi.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_loi.Rows.Count; i++)
                    {
                        string so_hieu = dt_loi.Rows[i]["so_hieu"].ToString();
                        bang.P_BO_HANG(ref dt1, "so_hieu", so_hieu);
                    }
                }


                // Both parameter arrays start with the XML table, then the date as a number, the
                // partner, the list id, name, bag, time, expected date and weight. The second
                // array adds the connection choice and its fee.
                string xml = bang.bang_xml(dt1);
                object[]
                  pas = new object[] { xml,
                      ngay,
                      ma_dt,
                      b_so_id_ctu,
                      ten_bke,
                      chuyen.OBJ_S(tui_so.Value),
                      gio.Text,
                      ngay_dk,
                      kluong,
                     
                      
                            };

                object[]
               pas_ecom = new object[] { xml,
                      ngay,
                      ma_dt,
                      b_so_id_ctu,
                      ten_bke,
                      chuyen.OBJ_S(tui_so.Value),
                      gio.Text,
                      ngay_dk,
                      kluong,
                      knoi_bp,
                      phi_kn.Value.ToString(),

                            };

                // The default procedure is replaced for units 740, 741, 743, 210 and 750/751.
                // Units 320 and 590 are switched just before the call below.
                string proc = "CPN_KT_XN_BP_CUOC_DI_1";

                if ((_dt.ma_dvi=="740"||_dt.ma_dvi=="741")|| _dt.ma_dvi == "743")
                {
                   
                   proc = "CPN_KT_XN_BP_CUOC_DI_740";
                }


                if (_dt.ma_dvi == "210")
                {
                    proc = "CPN_KT_XN_BP_CUOC_DI_210";
                }

                if (_dt.ma_dvi == "750" || _dt.ma_dvi == "751")
                {
                    proc = "CPN_KT_XN_BP_CUOC_DI_750_1";
                }

              

                // Units 320, 590, 750 and 751 save with the longer array that includes the
                // connection choice and fee. All other units use the shorter array.
                if (_dt.ma_dvi == "320" ||_dt.ma_dvi == "590")
                {
                    proc = "CPN_KT_XN_BP_CUOC_DI_2";
                    dbsql.P_GOIHAM(pas_ecom, proc);

                }else if (_dt.ma_dvi == "750" || _dt.ma_dvi == "751")
                {
                  
                    dbsql.P_GOIHAM(pas_ecom, proc);
                }

                else
                {
                    dbsql.P_GOIHAM(pas, proc);
                }


                // After the save, unit 650 posts a tracking step for each parcel whose customer
                // code is the one checked, ignoring case. The returned text is not used.
                if(_dt.ma_dvi == "650")
                {
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {


                        if (dt1.Rows[i]["ma_kh"].ToString().ToUpper()== "SNAPPY")
                        {
                            string so_bill = dt1.Rows[i]["so_hieu"].ToString();
                            string so_id = dt1.Rows[i]["so_id"].ToString();

                            string b_trang_thai = "Chuyển tiếp";
                            // The step is stamped with the current local time in day/month/year
                            // hour:minute form.
                            string b_ngay_ht= DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            string b_buucuc = "Hub Hà nội";
                            string json = P_LO_TRINH(so_bill, b_trang_thai, "3", b_ngay_ht, b_buucuc, so_id);
                        }


                      
                    }

                   

                }

              

                 // Reloads the pending lists so the confirmed one drops out, and empties the
                 // parcel grid.
                 P_LKE_XN();

                ultraDataSource1.Rows.Clear();


                MessageBox.Show("Xác nhận số liệu đi thành công");

                // Lists failed parcels after the success message as number-error pairs run
                // together. For example, two failures give "A1-errB2-err2".
                if (dt_loi.Rows.Count > 0)
                {
                    string bill_loi = "";
                    for (int i = 0; i < dt_loi.Rows.Count; i++)
                    {
                        bill_loi += dt_loi.Rows[i]["so_hieu"].ToString();
                        bill_loi = bill_loi + "-" + dt_loi.Rows[i]["loi"].ToString();

                    }

                    MessageBox.Show("Bill lỗi: "+ bill_loi);


                }

                P_MOI();

            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }



        }

        /// <summary>
        /// Reads a parcel's record and item lines for the given partner through CPN_DT_BP. It
        /// returns null when the call throws.
        /// </summary>
        private DataSet P_BILL_GOC_01(string b_so_id, string b_ma_dtac)
        {
            DataSet dt = null;
            try
            {
                dt = dbsql.Fds_LKE(new object[] { b_so_id, b_ma_dtac }, "CPN_DT_BP");
            }
            catch
            {

            }

            return dt;
        }

        /// <summary>
        /// Posts one tracking step for a bill through a new client object and returns the client's
        /// text result unchanged.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill,string b_trang_thai,string b_stt,string b_ngay_ht,string b_buu_cuc,string b_so_id)
        {
            Express.snappy.norrodor ww = new Express.snappy.norrodor();
            string kk = ww.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
            return kk;
        }
    }



}
