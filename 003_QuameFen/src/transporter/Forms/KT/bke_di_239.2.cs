/*
 * Confirms an outbound manifest's parcels and, for some branches, creates partner orders before
 * saving. P_LKE_XN fills the upper grid with the manifests for the chosen date and filter.
 * Clicking a row runs CHUYEN_HANG, which loads that manifest's parcels into the lower grid, copies
 * its header into the form fields and stores its id in the b_so_id_ctu field. btn_xn_Click turns
 * the lower grid into a table and normalizes it. For certain branch and partner pairs it creates
 * an order per parcel and writes the partner's code into bill_dtac. It then drops failed parcels,
 * saves the rest as XML through a branch-specific stored procedure, refreshes the list and reports
 * the failures, so a manifest must be loaded before confirming.
 */
using System;
using System.Data;
using Cthuvien;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Data.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
namespace transporter.Forms.KT
{
    public partial class bke_di_239 : fnhap
    {
        /// <summary>
        /// Reloads the upper manifest grid from CPN_BP_DI_XN_LKE_2_1, using the date field and the
        /// loai_tp filter; btn_xn_Click calls it again after a save so the list reflects the new
        /// state.
        /// </summary>
        private void P_LKE_XN()
        {         
            // The date text goes through chuyen.CNG_CSO before it becomes the first parameter of
            // the stored procedure.
            string b_ngay = chuyen.CNG_CSO(ngay_ht.Text);
            int b_dv = 0;
            string b_loai = "0";
            // Any exception while reading SelectedIndex is swallowed and b_dv stays 0, which maps
            // to filter "0" below.
            try
            {
                b_dv = loai_tp.SelectedIndex;
            }
            catch
            {
            }
            // Indexes 1 to 3 map to the strings "1" to "3"; index 0, any other index and -1 (no
            // selection) all give "0". For example, selecting the third item (index 2) sends "2".
            if (b_dv == 1)
            {
                b_loai = "1";
               
            }
            else if (b_dv == 2)
            {
                b_loai = "2";

            }
            else if (b_dv == 3)
            {
                b_loai = "3";

            }
            else
            {
                b_loai = "0";
            }
            // The procedure gets the converted date and the filter string in that order.
            DataTable dt = dbsql.Fdt_LKE(new object[] { b_ngay, b_loai }, "CPN_BP_DI_XN_LKE_2_1");
            // The result is copied into ultraDataSource3 and bound to gr_ctu_xn, replacing the
            // previous rows.
            bang.bang_ultra_all(ref ultraDataSource3, dt, 0);
            gr_ctu_xn.DataSource = ultraDataSource3;
        }
        /// <summary>
        /// Loads the parcels of one manifest into gr_lke and copies that manifest's header from the
        /// upper grid into the form fields. btn_xn_Click depends on the b_so_id_ctu set here.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // The tinh and kluong columns are made read-only before the new data source is bound.
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.NoEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.NoEdit;
            // The class field is overwritten here, and btn_xn_Click passes it to the save
            // procedure as the manifest id.
            b_so_id_ctu = b_so_id_ct;
            object[] DT_CT = new object[] { b_so_id_ctu };
            string b_store_ct;
            b_store_ct = "CPN_CTU_DI_CUOC_PHAT_XN_CT";
            // Branch 210 reads its parcels through a separate procedure; every other branch uses
            // the default one.
            if (b_nsd.ma_dvi == "210")
            {
                b_store_ct = "CPN_CTU_DI_CUOC_PHAT_XN_CT_210";
            }
            DataTable dtl = dbsql.Fdt_LKE(DT_CT, b_store_ct);
            // The ten_nnhan column is removed from the table before it is bound, so it never shows
            // in gr_lke.
            bang.P_BO_COT(ref dtl, "ten_nnhan");
            bang.bang_ultra(ref ultraDataSource1, dtl);
            gr_lke.DataSource = ultraDataSource1;
            // This reads row 0, so it requires the procedure to return at least one parcel row.
            string b_tinh = gr_lke.Rows[0].Cells["tinh"].Text;
            // When the first row's tinh text is exactly two characters long, the two fee columns
            // get the format "###.###.###" plus ".##", giving "###.###.###.##".
            if (b_tinh.Length == 2)
            {
                string box = "###.###.###";              
                box += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = box;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = box;
            }
            // The manifest row is looked up again in the upper grid's table by so_id_ctu, so the
            // header fields come from the grid and not from the database.
            DataTable dtb = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int n = bang.Fi_TIM_ROW(dtb, "so_id_ctu", b_so_id_ctu);
            // Any failure in the row lookup, the field copy or the substring is swallowed. Header
            // fields that were not yet written keep their previous values.
            try
            {
                DataRow dr = dtb.Rows[n];
                // P_ROW_TEXT fills the controls named in the comma-separated list from the
                // same-named columns of the row.
                form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                // Only the six characters starting at index 8 are shown; for example
                // "ABCDEFGH123456" displays "123456". An id shorter than 14 characters throws
                // here, after the header fields were already filled.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            }
            catch
            {

            }
            // CT_XEM runs only after both the parcel grid and the header are filled.
            CT_XEM();
        }
        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // The id is taken from the active row of gr_ctu_xn and trimmed, so padding from the
            // database does not reach the lookups in CHUYEN_HANG.
            b_so_id_ctu = ((UltraGridBase)gr_ctu_xn).ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);

        }
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Validates the header, normalizes the parcel rows and runs any partner order creation. It
        /// then saves the manifest, reports failed parcels and resets the form. Every early return
        /// before the save leaves the database untouched.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Confirmation is refused while chk_lactuyen is checked.
            if (chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen"); return;

            }
            se.se_nsd b_nsd = se.Fse_KTRA();

            DataTable dt1;
            // The list of valid partner codes is read on every click; ma_dtac must equal one row's
            // ma column exactly, with no trimming or case folding.
            DataTable dt_dt = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi"); ma_dtac.Focus();
                return;
            }
            // b_dt starts as "K" and becomes "C" only on a match, so an empty partner list always
            // rejects the confirmation.
            string b_dt = "K";
            for (int j = 0; j < dt_dt.Rows.Count; j++)
            {
                if (ma_dtac.Value.ToString() == dt_dt.Rows[j]["ma"].ToString())
                { b_dt = "C"; break; }
            }
            if (b_dt == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi"); ma_dtac.Focus();
                return;
            }

            // Column names are lower-cased so that the lookups below ("cod", "so_hieu",
            // "bill_dtac") find them whatever casing the grid uses.
            dt1 = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dt1);
            for (int i = 0; i < dt1.Rows.Count; i++)
            {

                // Thousands separators from the grid display are stripped and blanks become "0";
                // for example "1,250,000" becomes "1250000".
                dt1.Rows[i]["cod"] = dt1.Rows[i]["cod"].ToString().Replace(",", "");
                if (dt1.Rows[i]["cod"].ToString().Trim() == "") dt1.Rows[i]["cod"] = "0";
                dt1.Rows[i]["ppnl"] = dt1.Rows[i]["ppnl"].ToString().Replace(",", "");
                if (dt1.Rows[i]["ppnl"].ToString().Trim() == "") dt1.Rows[i]["ppnl"] = "0";

                dt1.Rows[i]["tong"] = dt1.Rows[i]["tong"].ToString().Replace(",", "");
                if (dt1.Rows[i]["tong"].ToString().Trim() == "") dt1.Rows[i]["tong"] = "0";

            }
            // The table name is set before the table is turned into XML.
            dt1.TableName = "bp";
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // Blank fee and district cells are replaced with "0", the same way cod, ppnl and
                // tong are treated above.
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
                    // Weight is rounded to a whole number with Math.Round's default
                    // midpoint-to-even rule, so 2.5 becomes 2 and 3.5 becomes 4. A value that does
                    // not parse is left as it was.
                    dt1.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(dt1.Rows[i]["kluong"].ToString()), 0).ToString());
                }
                catch
                {

                }
                // stt is renumbered 1..n in the current grid order, overwriting whatever numbering
                // came from the database.
                dt1.Rows[i]["stt"] = i + 1;
            }

            int b_ngay = chuyen.CNG_SO(ngay_ht.Text);
            int b_ngaydk = chuyen.CNG_SO(ngay_dk_den.Text);
            // A CNG_SO result of 30000101 stops the save with a receive-date error.
            if (b_ngay == 30000101) { MessageBox.Show("Lỗi: ngày nhận"); return; }

            string b_ten = ten_ctu.Text.ToString();

            if (b_ten == "") { MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi"); ten_ctu.Focus(); return; }

            // The earlier null check on ma_dtac.Value is what lets this cast call ToString without
            // a null test.
            string b_dtac = ((Object)ma_dtac.Value).ToString();

            if (b_dtac == "") { MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi"); ma_dtac.Focus(); return; }

            int b_kluong = 0;
            try
            {
                // int.Parse rejects decimals, so a weight such as "12.5" or an empty value leaves
                // b_kluong at 0.
                b_kluong = int.Parse(((Object)kluong_bke.Value).ToString());
            }
            catch
            {

            }
            string b_knoi = "";
            try
            {
                // When knoi has no selection, the exception is swallowed and an empty string is
                // used.
                b_knoi = knoi.SelectedValue.ToString();
            }
            catch
            {

            }
            try
            {
                // dt_error has the same columns as dt1 plus loi. Only the branch-list partner path
                // below adds rows to it; the other partner paths abort the whole click instead.
                DataTable dt_error = dt1.Clone();
                dt_error.Columns.Add("loi", typeof(string));

                string b_xml = bang.bang_xml(dt1);
                object[] obj, obj_ma = null;
                // The non-short-circuit | and & still give the usual boolean result. This path
                // runs only when the branch is in the listed set and the partner code matches.
                if ((b_nsd.ma_dvi == "990" | b_nsd.ma_dvi == "991" | b_nsd.ma_dvi == "992" | b_nsd.ma_dvi == "994" | b_nsd.ma_dvi == "200" | b_nsd.ma_dvi == "300" | b_nsd.ma_dvi == "114" | b_nsd.ma_dvi == "101") & b_dtac == "BEST")
                {
                    // One token is fetched on the first parcel and reused for every later parcel
                    // of this click.
                    string b_tocken = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        string b_sohieu = dt1.Rows[i]["so_hieu"].ToString();
                        string b_soid = dt1.Rows[i]["so_id"].ToString();
                        string b_cod = dt1.Rows[i]["cod"].ToString();
                        string b_diachi = dt1.Rows[i]["dchi"].ToString();
                        // Recipient, address and content details come from P_BILL_GOC, and only
                        // its first row is read.
                        DataTable dt_bill_goc = P_BILL_GOC(b_soid);
                        string quan_huyen, calralix_xa, ten_nnhan, dt_nnhan, kgia, tinh, ghi_chu, san_pham, sdt_better, ten_nguoi_gui;
                        quan_huyen = dt_bill_goc.Rows[0]["quan_huyen"].ToString();
                        calralix_xa = dt_bill_goc.Rows[0]["calralix_xa"].ToString();
                        ten_nnhan = dt_bill_goc.Rows[0]["ten_nhan"].ToString();
                        dt_nnhan = dt_bill_goc.Rows[0]["dt_nhan"].ToString();
                        kgia = dt_bill_goc.Rows[0]["kgia"].ToString();
                        tinh = dt_bill_goc.Rows[0]["tinh"].ToString();
                        ghi_chu = dt_bill_goc.Rows[0]["ghi_chu"].ToString();
                        san_pham = dt_bill_goc.Rows[0]["san_pham"].ToString();
                        // An empty note is replaced with the default text "Hàng hóa" before the
                        // order is sent.
                        if (ghi_chu.Trim() == "") { ghi_chu = "Hàng hóa"; }                        
                        sdt_better = dt_bill_goc.Rows[0]["dt_gui"].ToString();
                        ten_nguoi_gui = dt_bill_goc.Rows[0]["ten_gui"].ToString();

                        // When the branch matches none of the credential blocks, the token stays
                        // empty and the fetch condition is checked again on the next parcel.
                        if (b_tocken == "")
                        {
                            if (b_nsd.ma_dvi == "990")
                            {
                                b_tocken = P_BEST_LAY_TOKEN("<BEST_USER_990>", "<BEST_PASSWORD_990>");
                            }
                            if (b_nsd.ma_dvi == "991")
                            {
                                b_tocken = P_BEST_LAY_TOKEN("<BEST_USER_991>", "<BEST_PASSWORD_991>");
                            }
                            if (b_nsd.ma_dvi == "994")
                            {
                                b_tocken = P_BEST_LAY_TOKEN("<BEST_USER_994>", "<BEST_PASSWORD_994>");
                            }
                            if (b_nsd.ma_dvi == "301")
                            {

                                b_tocken = P_BEST_LAY_TOKEN("<BEST_USER_994>", "<BEST_PASSWORD_301>");
                            }
                            if (b_nsd.ma_dvi == "300")
                            {
                                b_tocken = P_BEST_LAY_TOKEN("<BEST_USER_300>", "<BEST_PASSWORD_300>");
                            }
                            if (b_nsd.ma_dvi == "101" | b_nsd.ma_dvi == "992")
                            {
                                b_tocken = P_BEST_LAY_TOKEN("<BEST_USER_101>", "<BEST_PASSWORD_101>");
                            }
                        }
                        DataTable dt_bill = null;
                        // Each branch sends its own fixed sender details and its own final flag;
                        // the recipient values come from the parcel row and the P_BILL_GOC row.
                        if (b_nsd.ma_dvi == "990")
                        {
                            dt_bill = P_BEST_TAO_DON(b_tocken, b_sohieu, ghi_chu, b_cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "ngũ hành sơn", "hoà quý", "1 Đường Mẫu A", "Shop Mẫu", "0900000001", tinh, quan_huyen, calralix_xa, b_diachi, ten_nnhan, dt_nnhan, kgia, "1");
                        }
                        if (b_nsd.ma_dvi == "991")
                        {
                            dt_bill = P_BEST_TAO_DON(b_tocken, b_sohieu, san_pham, b_cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "hải châu", "hoà cường bắc", "2 Đường Mẫu B,", ten_nguoi_gui, "0900000002", tinh, quan_huyen, calralix_xa, b_diachi, ten_nnhan, dt_nnhan, kgia, "2"); ;
                        }
                        if (b_nsd.ma_dvi == "994")
                        {
                            dt_bill = P_BEST_TAO_DON(b_tocken, b_sohieu, ghi_chu, b_cod, "1", "12490", "0", "0", "0", "0", "TP Hồ Chí Minh", "Bình Thạnh", "Phường 25", "3 Đường Mẫu C", "DORNEVIK-HCM", "0900000003", tinh, quan_huyen, calralix_xa, b_diachi, ten_nnhan, dt_nnhan, kgia, "2");
                        }
                        if (b_nsd.ma_dvi == "300")
                        {
                            dt_bill = P_BEST_TAO_DON(b_tocken, b_sohieu, ghi_chu, b_cod, "1", "12490", "0", "0", "0", "0", "Hà Nội", "Hà Đông", "Phúc La", "4 Đường Mẫu D ", ten_nguoi_gui, sdt_better, tinh, quan_huyen, calralix_xa, b_diachi, ten_nnhan, dt_nnhan, kgia, "1");
                        }
                        if (b_nsd.ma_dvi == "301")
                        {
                            dt_bill = P_BEST_TAO_DON(b_tocken, b_sohieu, ghi_chu, b_cod, "1", "12490", "0", "0", "0", "0", "Bắc Giang", "Thành phố Bắc Giang", "Thọ Xương", "5 Đường Mẫu E", ten_nguoi_gui, sdt_better, tinh, quan_huyen, calralix_xa, b_diachi, ten_nnhan, dt_nnhan, kgia, "1");
                        }
                        if (b_nsd.ma_dvi == "101")
                        {
                                dt_bill = P_BEST_TAO_DON(b_tocken, b_sohieu, ghi_chu, b_cod, "1", "12490", "0", "0", "0", "0", "Hải Dương", "Bình Giang", "Bình Minh", "Thôn Mẫu F", ten_nguoi_gui, sdt_better, tinh, quan_huyen, calralix_xa, b_diachi, ten_nnhan, dt_nnhan, kgia, "2");
                        }
                        if (b_nsd.ma_dvi == "992")
                        {
                            dt_bill = P_BEST_TAO_DON(b_tocken, b_sohieu, ghi_chu, b_cod, "1", "12490", "0", "0", "0", "0", "Hải Phòng", "Hải An", "Đông Hải 1", "6 Đường Mẫu G", "DORNEVIK-HP", "0900000004", tinh, quan_huyen, calralix_xa, b_diachi, ten_nnhan, dt_nnhan, kgia, "2");                            
                        }
                        // A first column of "1" means the order was created; its Code is stored as
                        // the parcel's partner waybill. Any other value records the parcel in
                        // dt_error with the message from column 1, and the loop continues with the
                        // next parcel.
                        if (dt_bill.Rows[0][0].ToString() == "1")
                        {
                            string b_bill = dt_bill.Rows[0]["Code"].ToString();
                            dt1.Rows[i]["bill_dtac"] = b_bill;
                        }
                        else
                        {
                            dt_error.Rows.Add();
                            int lr = dt_error.Rows.Count - 1;
                            dt_error.Rows[lr]["so_hieu"] = b_sohieu;                            
                            dt_error.Rows[lr]["loi"] = dt_bill.Rows[0][1].ToString(); ;
                        }
                    }
                }
                // In this path the first failed parcel shows a message and returns. Nothing from
                // this click is saved, including partner codes already written into earlier rows
                // of dt1.
                if (b_nsd.ma_dvi == "770" & b_dtac == "247")
                {
                    string b_tocken = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        string b_sohieu = dt1.Rows[i]["so_hieu"].ToString();
                        string b_soid = dt1.Rows[i]["so_id"].ToString();
                        string b_cod = dt1.Rows[i]["cod"].ToString();
                        string b_tinh = dt1.Rows[i]["tinh"].ToString();
                        string b_diachi = dt1.Rows[i]["dchi"].ToString();
                        DataTable dt_bill_goc = P_BILL_GOC(b_soid);
                        string quan_huyen, calralix_xa, ten_nnhan, dt_nnhan, ghi_chu, loai_bp, dv;
                        quan_huyen = dt_bill_goc.Rows[0]["quan_huyen"].ToString();
                        calralix_xa = dt_bill_goc.Rows[0]["calralix_xa"].ToString();
                        ten_nnhan = dt_bill_goc.Rows[0]["ten_nhan"].ToString();
                        dt_nnhan = dt_bill_goc.Rows[0]["dt_nhan"].ToString();
                        ghi_chu = dt_bill_goc.Rows[0]["ghi_chu"].ToString();
                        loai_bp = dt_bill_goc.Rows[0]["loai_bp"].ToString();
                        dv = dt_bill_goc.Rows[0]["dv"].ToString();
                        // ser_type is always "TL". loai_bp "1" becomes "DE" and "4" becomes "DF";
                        // any other value is sent unchanged.
                        string ser_type = "TL";
                        if (loai_bp == "1") { loai_bp = "DE"; }
                        if (loai_bp == "4") { loai_bp = "DF"; }
                        if (b_tocken == "")
                        {
                            b_tocken = P_247_LAY_TOKEN("<247_USER>", "<247_PASSWORD>");
                        }
                        DataTable dt_bill = P_247_TAO_DON("<247_PARTNER_ID>", b_tocken, "<247_CUSTOMER_ID>", "0900000005", dt_nnhan, ten_nnhan, b_diachi, b_tinh, quan_huyen, calralix_xa, "0900000005", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Số 7 Đường Mẫu H, Quận Mẫu, Thành phố Hà Nội", "Số 7 Đường Mẫu H, Quận Mẫu, Thành phố Hà Nội", "0", "0", "0", "1", ghi_chu, loai_bp, ser_type, "0", b_sohieu, "0", dv);

                        if (dt_bill.Rows[0][0].ToString() == "1")
                        {
                            string b_bill = dt_bill.Rows[0]["Code"].ToString();
                            dt1.Rows[i]["bill_dtac"] = b_bill;
                        }
                        else
                        {
                            MessageBox.Show("Lỗi bill: " + b_sohieu); return;
                        }
                    }
                }
                // This path applies to every branch and makes the same P_247_LAY_TOKEN and
                // P_247_TAO_DON calls as the path above, with the same abort on the first failure.
                if (b_dtac == "JVT")
                {
                    string b_tocken = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {

                        string b_sohieu = dt1.Rows[i]["so_hieu"].ToString();
                        string b_soid = dt1.Rows[i]["so_id"].ToString();
                        string b_cod = dt1.Rows[i]["cod"].ToString();
                        string b_tinh = dt1.Rows[i]["tinh"].ToString();
                        string b_diachi = dt1.Rows[i]["dchi"].ToString();
                        DataTable dt_bill_goc = P_BILL_GOC(b_soid);
                        string quan_huyen, calralix_xa, ten_nnhan, dt_nnhan, ghi_chu, loai_bp, dv;
                        quan_huyen = dt_bill_goc.Rows[0]["quan_huyen"].ToString();
                        calralix_xa = dt_bill_goc.Rows[0]["calralix_xa"].ToString();
                        ten_nnhan = dt_bill_goc.Rows[0]["ten_nhan"].ToString();
                        dt_nnhan = dt_bill_goc.Rows[0]["dt_nhan"].ToString();
                        ghi_chu = dt_bill_goc.Rows[0]["ghi_chu"].ToString();
                        loai_bp = dt_bill_goc.Rows[0]["loai_bp"].ToString();
                        dv = dt_bill_goc.Rows[0]["dv"].ToString();
                        string ser_type = "TL";
                        if (loai_bp == "1") { loai_bp = "DE"; }
                        if (loai_bp == "4") { loai_bp = "DF"; }
                        if (b_tocken == "")
                        {
                            b_tocken = P_247_LAY_TOKEN("<247_USER>", "<247_PASSWORD>");
                        }
                        DataTable dt_bill = P_247_TAO_DON("<247_PARTNER_ID>", b_tocken, "<247_CUSTOMER_ID>", "0900000005", dt_nnhan, ten_nnhan, b_diachi, b_tinh, quan_huyen, calralix_xa, "0900000005", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Số 7 Đường Mẫu H, Quận Mẫu, Thành phố Hà Nội", "Số 7 Đường Mẫu H, Quận Mẫu, Thành phố Hà Nội", "0", "0", "0", "1", ghi_chu, loai_bp, ser_type, "0", b_sohieu, "0", dv);

                        if (dt_bill.Rows[0][0].ToString() == "1")
                        {
                            string b_bill = dt_bill.Rows[0]["Code"].ToString();
                            dt1.Rows[i]["bill_dtac"] = b_bill;
                        }
                        else
                        {
                            MessageBox.Show("Lỗi bill: " + b_sohieu); return;
                        }
                    }
                }
                // The token is chosen by branch before the loop, so every parcel shares it.
                if (b_dtac == "NORRODOR" & b_nsd.ma_dvi == "234" )
                {

                    string b_tocken = "";
                    if (b_nsd.ma_dvi == "234")
                    {
                        b_tocken = "<NORRODOR_TOKEN_234>";
                           
                    }
                    if (b_nsd.ma_dvi == "430")
                    {
                        b_tocken = "<NORRODOR_TOKEN_430>"; 
                    }
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        

                        string b_sohieu = dt1.Rows[i]["so_hieu"].ToString();
                        string b_soid = dt1.Rows[i]["so_id"].ToString();
                        string b_cod = dt1.Rows[i]["cod"].ToString();
                        string b_diachi = dt1.Rows[i]["dchi"].ToString();
                        // kluong_phat stays 0 when the cell is blank or does not parse, and 0
                        // means "keep the header weight" further down.
                        double kluong_phat = 0;
                        try
                        {
                            kluong_phat = double.Parse(dt1.Rows[i]["kluong_phat"].ToString());
                        }
                        catch
                        {

                        }

                        // P_BILL_GOC_01 returns two tables: table 0 holds the parcel header and
                        // table 1 holds its item lines.
                        DataSet ds_bill_goc = P_BILL_GOC_01(b_soid, "NORRODOR");
                        DataTable dt_hang1 = ds_bill_goc.Tables[0];
                        DataTable dt_chitiet = ds_bill_goc.Tables[1];

                        string tinh = dt_hang1.Rows[0]["tinh"].ToString();
                        // The delivery type defaults to "LCOD" and switches to "PHS" only when the
                        // parcel's province code equals the one checked for the branch.
                        string etop_del_type = "LCOD";
                        if (b_nsd.ma_dvi == "234" & tinh == "1") etop_del_type = "PHS";
                        if (b_nsd.ma_dvi == "430" & tinh == "51") etop_del_type = "PHS";

                        string quan_huyen, calralix_xa, ten_nnhan, dt_nnhan, ghi_chu, so_kien, sdt_gui, ten_gui, datecreated, kgia;
                        quan_huyen = dt_hang1.Rows[0]["quan_huyen"].ToString();
                        calralix_xa = dt_hang1.Rows[0]["calralix_xa"].ToString();
                        ten_nnhan = dt_hang1.Rows[0]["ten_nhan"].ToString();
                        dt_nnhan = dt_hang1.Rows[0]["dt_nhan"].ToString();
                        ghi_chu = dt_hang1.Rows[0]["ghi_chu"].ToString();
                        so_kien = dt_hang1.Rows[0]["so_kien"].ToString();
                        sdt_gui = dt_hang1.Rows[0]["dt_gui"].ToString();
                        ten_gui = dt_hang1.Rows[0]["ten_gui"].ToString();
                        datecreated = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        kgia = dt_hang1.Rows[0]["kgia"].ToString();
                        double kluong = 0;
                        dt_chitiet.TableName = "items";
                        // The item table is serialized by Json.NET and wrapped in a single-quoted
                        // items object, giving text like " { 'items':[{...},{...}]}".
                        string json_chitiet = " { 'items':" + JsonConvert.SerializeObject(dt_chitiet) + "}";
                        try
                        {
                            kluong = double.Parse(dt_hang1.Rows[0]["kluong"].ToString());
                        }
                        catch
                        {

                        }
                        // A nonzero kluong_phat replaces the header weight; for example, a header
                        // weight of 3 and a kluong_phat of 2.5 sends 2.5.
                        if (kluong_phat != 0)
                        {
                            kluong = kluong_phat;
                        }


                        DataTable dt_bill = null;
                        if (b_nsd.ma_dvi == "234")
                        {
                            dt_bill = P_NORRODOR_TAO_DON(b_tocken, b_sohieu, "0", ten_gui, "8 Đường Mẫu K Hà Nội", sdt_gui, "sender@mail.example", "192", "8", "1", ten_nnhan, b_diachi, dt_nnhan, "", calralix_xa, quan_huyen, ghi_chu, "", so_kien, kgia, kluong.ToString(), "HH", "3", etop_del_type, "", "", b_cod, json_chitiet);
                        }
                        else if (b_nsd.ma_dvi == "430")
                        {
                            dt_bill = P_NORRODOR_TAO_DON(b_tocken, b_sohieu, "0", ten_gui, "Kho Mẫu L, Đồng Nai", sdt_gui, "sender@mail.example", "9948", "579", "51", ten_nnhan, b_diachi, dt_nnhan, "", calralix_xa, quan_huyen, ghi_chu, "", so_kien, kgia, kluong.ToString(), "HH", "3", etop_del_type, "", "", b_cod, json_chitiet);
                        }


                        // Success is recognized by the shape of the result. More than one column
                        // means an order, read from ORDER_NUMBER; otherwise the single loi column
                        // carries the error, and the whole click aborts.
                        if (dt_bill.Columns.Count > 1)
                        {
                            string b_bill;
                            b_bill = dt_bill.Rows[0]["ORDER_NUMBER"].ToString();
                            dt1.Rows[i]["bill_dtac"] = b_bill;
                        }
                        else
                        {
                            string b_error = dt_bill.Rows[0]["loi"].ToString();
                            MessageBox.Show("Lỗi bill: " + b_sohieu +" "+ b_error); return;
                        }
                    }
                }
                // This path runs only for this partner and branch 991. Its weight handling and
                // item JSON follow the same steps as the path above.
                if (b_dtac == "GHSV" & b_nsd.ma_dvi == "991")
                {

                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {

                        string b_sohieu = dt1.Rows[i]["so_hieu"].ToString();
                        string b_soid = dt1.Rows[i]["so_id"].ToString();
                        string b_cod = dt1.Rows[i]["cod"].ToString();
                        string b_diachi = dt1.Rows[i]["dchi"].ToString();
                        double kluong_phat = 0;
                        try
                        {
                            kluong_phat = double.Parse(dt1.Rows[i]["kluong_phat"].ToString());
                        }
                        catch
                        {

                        }

                        DataSet ds_bill_goc = P_BILL_GOC_01(b_soid, "GHSV");
                        DataTable dt_hang1 = ds_bill_goc.Tables[0];
                        DataTable dt_chitiet = ds_bill_goc.Tables[1];

                        string tinh, quan_huyen, calralix_xa, ten_nnhan, dt_nnhan, ghi_chu, sdt_gui, ten_gui,
                            datecreated, kgia;
                        tinh = dt_hang1.Rows[0]["tinh"].ToString();
                        quan_huyen = dt_hang1.Rows[0]["quan_huyen"].ToString();
                        calralix_xa = dt_hang1.Rows[0]["calralix_xa"].ToString();
                        ten_nnhan = dt_hang1.Rows[0]["ten_nhan"].ToString();
                        dt_nnhan = dt_hang1.Rows[0]["dt_nhan"].ToString();
                        ghi_chu = dt_hang1.Rows[0]["ghi_chu"].ToString();
                        sdt_gui = dt_hang1.Rows[0]["dt_gui"].ToString();
                        ten_gui = dt_hang1.Rows[0]["ten_gui"].ToString();
                        datecreated = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        kgia = dt_hang1.Rows[0]["kgia"].ToString();
                        double kluong = 0;
                        dt_chitiet.TableName = "items";
                        string json_chitiet = " { 'items':" + JsonConvert.SerializeObject(dt_chitiet) + "}";
                        try
                        {
                            kluong = double.Parse(dt_hang1.Rows[0]["kluong"].ToString());
                        }
                        catch
                        {

                        }
                        if (kluong_phat != 0)
                        {
                            kluong = kluong_phat;
                        }


                        DataTable dt_bill = P_GHSV_TAO_DON("<GHSV_TOKEN>", "540", "Hàng", kluong.ToString(), b_cod, b_sohieu, tinh, quan_huyen, calralix_xa, b_diachi, ten_nnhan, dt_nnhan, kgia, ghi_chu);

                        // A result with more than five columns is treated as a created order whose
                        // required_code becomes bill_dtac. Otherwise the msg column is shown and
                        // the click aborts.
                        if (dt_bill.Columns.Count > 5)
                        {
                            string b_bill;
                            b_bill = dt_bill.Rows[0]["required_code"].ToString();
                            dt1.Rows[i]["bill_dtac"] = b_bill;
                        }
                        else
                        {
                            string b_error = dt_bill.Rows[0]["msg"].ToString();
                            MessageBox.Show("Lỗi bill: " + b_sohieu + " " + b_error); return;
                        }
                    }
                }
                // Parcels that failed partner order creation are removed from dt1 by so_hieu, so
                // they are left out of the saved manifest.
                if (dt_error.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_error.Rows.Count; i++)
                    {
                        string b_sohieu_del = dt_error.Rows[i]["so_hieu"].ToString();
                        bang.P_BO_HANG(ref dt1, "so_hieu", b_sohieu_del);
                    }
                }
                // The XML is rebuilt here so that it includes the bill_dtac values written above
                // and excludes the removed rows.
                b_xml = bang.bang_xml(dt1);
                // obj carries nine parameters; obj_ma carries the same nine plus the connection
                // value and the phi_kn amount.
                obj = new object[] { b_xml, b_ngay, b_dtac, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, b_ngaydk, b_kluong };
                obj_ma = new object[] { b_xml, b_ngay, b_dtac, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, b_ngaydk, b_kluong, b_knoi, phi_kn.Value.ToString() };
                // Later ifs override earlier ones, so each branch ends with exactly one procedure;
                // for example, branch 740 uses CPN_KT_XN_BP_CUOC_DI_740 with obj.
                string b_store = "CPN_KT_XN_BP_CUOC_DI_1";
                if (b_nsd.ma_dvi == "740" | b_nsd.ma_dvi == "741" | b_nsd.ma_dvi == "743")
                {
                    b_store = "CPN_KT_XN_BP_CUOC_DI_740";
                }
                if (b_nsd.ma_dvi == "210")
                {
                    b_store = "CPN_KT_XN_BP_CUOC_DI_210";
                }
                if (b_nsd.ma_dvi == "750" | b_nsd.ma_dvi == "751")
                {
                    b_store = "CPN_KT_XN_BP_CUOC_DI_750_1";
                }
                if (b_nsd.ma_dvi == "239")
                {
                    b_store = "CPN_KT_XN_BP_CUOC_DI_239";
                }
                // Branches 320 and 590 use CPN_KT_XN_BP_CUOC_DI_2, and 750 and 751 use their own
                // procedure; both pass the eleven-value obj_ma. Every other branch passes the
                // nine-value obj.
                if (b_nsd.ma_dvi == "320" | b_nsd.ma_dvi == "590")
                {
                    b_store = "CPN_KT_XN_BP_CUOC_DI_2";
                    dbsql.P_GOIHAM(obj_ma, b_store);
                }
                else if (b_nsd.ma_dvi == "750" | b_nsd.ma_dvi == "751")
                {
                    dbsql.P_GOIHAM(obj_ma, b_store);
                }
                else
                {
                    dbsql.P_GOIHAM(obj, b_store);
                }

                // After the save, branch 650 posts a route status for each row whose customer code
                // matches case-insensitively. The returned string is not used.
                if (b_nsd.ma_dvi == "650")
                {
                    for (int r = 0; r < dt1.Rows.Count; r++)
                    {
                        if (dt1.Rows[r]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                        {
                            string b_so_bill = dt1.Rows[r]["so_hieu"].ToString();
                            string b_so_id = dt1.Rows[r]["so_id"].ToString();
                            string b_trang_thai = "Chuyển tiếp";
                            // The status time is the local clock at the moment of the call,
                            // formatted as dd/MM/yyyy HH:mm.
                            string b_ngay_ht = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            string b_buu_cuc = "THN Hà nội";
                            string snappy = P_LO_TRINH(b_so_bill, b_trang_thai, "3", b_ngay_ht, b_buu_cuc, b_so_id);
                        }
                    }
                }
                // The list is refreshed and the parcel grid cleared before the messages. The
                // success message appears even when some parcels were dropped as errors.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu đi thành công");
                if (dt_error.Rows.Count > 0)
                {
                    string loi = "";
                    for (int j = 0; j < dt_error.Rows.Count; j++)
                    {
                        // Entries are joined with no separator between them; for example
                        // ("X1","bad") and ("X2","late") produce "X1-badX2-late".
                        loi = loi + dt_error.Rows[j]["so_hieu"].ToString();
                        loi = loi + "-" + dt_error.Rows[j]["loi"].ToString();
                    }
                    MessageBox.Show("Bill lỗi: " + loi);
                }
                // P_MOI runs only after a successful save and after both messages.
                P_MOI();

            }
            catch (SqlException ex11)
            {
                // Database errors from any call above are shown with their message, and the form
                // keeps its data.
                MessageBox.Show("loi: " + ex11.Message);
            }
            catch (Exception ex)
            {
                // Any other exception, such as a missing column or an empty row set in a partner
                // response, ends the click here. A save already done by then is not undone.
                MessageBox.Show("loi: " + ex.Message);
            }
        }



        /// <summary>
        /// Reads the parcel details from CPN_DT_BP for the given parcel id and partner code. It
        /// returns null when the call throws.
        /// </summary>
        private DataSet P_BILL_GOC_01(string b_so_id, string b_ma_dtac)
        {
            DataSet tmp = null;
            try
            {
                tmp = dbsql.Fds_LKE(new object[] { b_so_id, b_ma_dtac }, "CPN_DT_BP");
            }
            catch
            {

            }
            return tmp;
        }
        /// <summary>
        /// Passes the route-status values unchanged to snappy_lo_trinh and returns its string
        /// result.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor snappy = new Express.snappy.norrodor();
            string strf = snappy.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
            return strf;
        }
        /// <summary>
        /// Fetches a partner token. The response is wrapped in brackets so that a single JSON
        /// object becomes a one-element array that Json.NET can turn into a DataTable. For example,
        /// {"token":"abc"} becomes one row whose token cell is "abc".
        /// </summary>
        private string P_BEST_LAY_TOKEN(string b_ma_kh, string b_pass)
        {
            Express.snappy.norrodor snappy = new Express.snappy.norrodor();
            string str = "[" + snappy.best_lay_token(b_ma_kh, b_pass) + "]";
            DataTable instrdata = (DataTable)JsonConvert.DeserializeObject(str, (typeof(DataTable)));

            return instrdata.Rows[0]["token"].ToString();
        }
    }
}
