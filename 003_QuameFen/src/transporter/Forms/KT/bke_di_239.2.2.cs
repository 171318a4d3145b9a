/*
 * Lists outgoing manifests by date and type, loads the item lines of a chosen manifest for
 * editing, and on confirmation checks the partner code, normalises the numeric columns, can
 * register each item with a partner service, and saves all lines through a stored procedure chosen
 * by the user's unit code. P_LKE_XN fills gr_ctu_xn. Clicking a row there runs CHUYEN_HANG, which
 * sets the shared field b_so_id_ctu and fills gr_lke and the header controls. btn_xn_Click reads
 * gr_lke, b_so_id_ctu and those header controls, writes any partner code into each row's bill_dtac
 * column, saves, and then refreshes with P_LKE_XN and resets with P_MOI.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using System.Management;
using System.Net.NetworkInformation;
using Cthuvien;
using Newtonsoft.Json;
using DevComponents.DotNetBar.SuperGrid;

namespace transporter.Forms.KT
{
    public partial class bke_di_239 : fnhap
    {
        /// <summary>
        /// Fills gr_ctu_xn from CPN_BP_DI_XN_LKE_2_1 with two parameters: the converted date from
        /// ngay_ht and a type code taken from loai_tp. btn_xn_Click calls it again after a save so
        /// the list shows the new state.
        /// </summary>
        private void P_LKE_XN()
        {
            string b_ngay = chuyen.CNG_CSO(ngay_ht.Text);
            int d = 0;
            string d1 = "0";
            // If reading SelectedIndex throws, d keeps its value of 0, which maps to type "0"
            // below.
            try
            {
                d = loai_tp.SelectedIndex;
            }
            catch { };
            // Indexes 1 to 3 become "1" to "3". Any other index, including -1 when nothing is
            // selected, becomes "0". For example, index 5 sends "0".
            if (d == 1)
            {
                d1 = "1";
            }
            else if (d == 2)
            {
                d1 = "2";
            }
            else if (d == 3)
            {
                d1 = "3";
            }
            else
            {
                d1 = "0";
            }
            DataTable ltbKNGUYEN = dbsql.Fdt_LKE(new Object[] { b_ngay, d1 }, "CPN_BP_DI_XN_LKE_2_1");
            bang.bang_ultra_all(ref ultraDataSource3, ltbKNGUYEN, 0);
            gr_ctu_xn.DataSource = ultraDataSource3;
        }
        /// <summary>
        /// Loads the item lines of one manifest into gr_lke and copies its header fields into the
        /// form's controls. It also stores the id in the field b_so_id_ctu, which btn_xn_Click
        /// later passes to the save procedure.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            se.se_nsd bien = se.Fse_KTRA();

            // Province and weight cells are made editable so the user can correct them before
            // confirming. btn_xn_Click reads the edited values back through grid2.Fdt_GRID_BANG.
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;

            b_so_id_ctu = b_so_id_ct;
            object[] goi =new object[] { b_so_id_ctu };
            string proc = "CPN_CTU_DI_CUOC_PHAT_XN_CT";
            // Unit 210 reads its lines through its own procedure. Every other unit uses the
            // default one.
            if (bien.ma_dvi == "210")
                proc = "CPN_CTU_DI_CUOC_PHAT_XN_CT_210";
            DataTable ltbKHANG = dbsql.Fdt_LKE(goi, proc);
            bang.P_BO_COT(ref ltbKHANG, "ten_nnhan");
            bang.bang_ultra(ref ultraDataSource1, ltbKHANG);
            gr_lke.DataSource = ultraDataSource1;

            // This reads the tinh cell of the first row outside any try, so a manifest with no
            // lines throws here. When that code has exactly two characters, for example "01",
            // cuoc_phat and cuoc_bs get the format built from the two strings. Otherwise the
            // columns keep the format they already had.
            string ma_t = gr_lke.Rows[0].Cells["tinh"].Text;
            if (ma_t.Length == 2)
            {
                string f = "###.###.###";
                f += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = f;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = f;
            }

            // The header values come from the row in the manifest grid whose so_id_ctu matches,
            // not from the detail query.
            DataTable ltbDON = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int dong_don = bang.Fi_TIM_ROW(ltbDON, "so_id_ctu", b_so_id_ctu);
            // A row index that Fi_TIM_ROW returns out of range, or an id shorter than 14
            // characters, throws here and is swallowed. The header then stays partly filled.
            try
            {
                DataRow R = ltbDON.Rows[dong_don];
                form.P_ROW_TEXT(this, R, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                // Shows the six characters of the id that start at position 8. For example,
                // "ABCDEFGH123456XY" shows "123456".
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            }
            catch { };
            CT_XEM();

        }
        /// <summary>
        /// Takes the trimmed so_id_ctu of the active row and loads it. A null cell value would
        /// throw on ToString.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
            return;

        }


        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Confirms the loaded manifest. It validates the inputs, cleans the grid table, runs the
        /// partner branch that matches the unit and partner code, saves the table as XML, and then
        /// refreshes the form. Each validation failure shows a message and returns before anything
        /// is saved.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Confirmation is refused while chk_lactuyen is checked.
            if (chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            
            se.se_nsd bien = se.Fse_KTRA();
            DataTable dtdoitaibuucuc;
            // The list of valid partner codes is fetched on every click. The selected value must
            // equal some row's "ma" exactly, so the comparison is case-sensitive.
            DataTable dt_mdt_info = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // "K" stays in place unless a match sets it to "C". A code that matches no row stops
            // the method.
            string kt_mdt = "K";
            for (int ih = 0; ih < dt_mdt_info.Rows.Count; ih++)
                if (ma_dtac.Value.ToString() == dt_mdt_info.Rows[ih]["ma"].ToString())
                {
                    kt_mdt = "C";
                    break;
                }
            if (kt_mdt == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // This reads the lines as edited in gr_lke, not the data loaded earlier. The rest of
            // the method addresses columns by lower-case names after P_TENCOL_LOW.
            dtdoitaibuucuc = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dtdoitaibuucuc);
            // Removes thousands separators from cod, ppnl and tong, and sets blanks to "0". For
            // example, "1,250,000" becomes "1250000".
            for (int ig = 0; ig < dtdoitaibuucuc.Rows.Count; ig++)
            {
                dtdoitaibuucuc.Rows[ig]["cod"] = dtdoitaibuucuc.Rows[ig]["cod"].ToString().Replace(",", "");
                if (dtdoitaibuucuc.Rows[ig]["cod"].ToString().Trim() == "") dtdoitaibuucuc.Rows[ig]["cod"] = "0";
                dtdoitaibuucuc.Rows[ig]["ppnl"] = dtdoitaibuucuc.Rows[ig]["ppnl"].ToString().Replace(",", "");
                if (dtdoitaibuucuc.Rows[ig]["ppnl"].ToString().Trim() == "") dtdoitaibuucuc.Rows[ig]["ppnl"] = "0";
                dtdoitaibuucuc.Rows[ig]["tong"] = dtdoitaibuucuc.Rows[ig]["tong"].ToString().Replace(",", "");
                if (dtdoitaibuucuc.Rows[ig]["tong"].ToString().Trim() == "") dtdoitaibuucuc.Rows[ig]["tong"] = "0";
            }
            // The table name is set before the table is serialised by bang.bang_xml further down.
            dtdoitaibuucuc.TableName = "bp";
            for (int ij = 0; ij < dtdoitaibuucuc.Rows.Count; ij++)
            {
                // Blank cuoc_bs, cuoc_phat and huyen are set to "0". Only exact empty strings are
                // replaced, so whitespace is kept.
                if (dtdoitaibuucuc.Rows[ij]["cuoc_bs"].ToString() == "") { dtdoitaibuucuc.Rows[ij]["cuoc_bs"] = "0"; }
                if (dtdoitaibuucuc.Rows[ij]["cuoc_phat"].ToString() == "") { dtdoitaibuucuc.Rows[ij]["cuoc_phat"] = "0"; }
                if (dtdoitaibuucuc.Rows[ij]["huyen"].ToString() == "") { dtdoitaibuucuc.Rows[ij]["huyen"] = "0"; }
                try
                {
                    // Weight is rounded to a whole number. Math.Round rounds halves to even, so
                    // "2.6" gives 3 and "2.5" gives 2. A value that cannot be parsed is left
                    // unchanged.
                    dtdoitaibuucuc.Rows[ij]["kluong"] = int.Parse(Math.Round(double.Parse(dtdoitaibuucuc.Rows[ij]["kluong"].ToString()), 0).ToString());
                }
                catch
                {

                };

                // stt is renumbered 1..n in the current grid order, whatever it held before.
                dtdoitaibuucuc.Rows[ij]["stt"] = ij + 1;
            }
            // Both dates become integers, but only the receive date is checked against 30000101.
            int b_ngayht = chuyen.CNG_SO(ngay_ht.Text);
            int be_dcm_ngay = chuyen.CNG_SO(ngay_dk_den.Text);
            if (b_ngayht == 30000101) { MessageBox.Show("Lỗi: ngày nhận"); return; }
            string ten = ten_ctu.Text.ToString();
            if (ten == "")
            {
                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                ten_ctu.Focus();
                return;
            }
            // A null ma_dtac was already rejected above. This catches an empty string.
            string b_mdtac = ma_dtac.Value.ToString();
            if (b_mdtac == "") { MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi"); ma_dtac.Focus(); return; }
            // Stays 0 when the field is empty or not an integer. For example, "12.5" fails
            // int.Parse and gives 0.
            int b_kluong_bke = 0;
            try
            {
                b_kluong_bke = int.Parse(kluong_bke.Value.ToString());
            }
            catch { };
            // Stays empty when knoi has no selection. Only goi2 carries this value.
            string knoi_ci = "";
            try
            {
                knoi_ci = knoi.SelectedValue.ToString();
            }
            catch { };
            try
            {
                // dt_bill_mang has the same columns as the lines plus "loi". It collects the items
                // whose partner registration failed in the BEST branch.
                DataTable dt_bill_mang = dtdoitaibuucuc.Clone();
                dt_bill_mang.Columns.Add("loi", typeof(string));
                // The BEST branch runs only for the listed unit codes when the partner code is
                // "BEST".
                if ((bien.ma_dvi == "990" || bien.ma_dvi == "991" || bien.ma_dvi == "992" || bien.ma_dvi == "994" || bien.ma_dvi == "200" || bien.ma_dvi == "300" || bien.ma_dvi == "114" || bien.ma_dvi == "101") && b_mdtac == "BEST")
                {
                    // The token is requested once, on the first row, and reused for the remaining
                    // rows.
                    string token = "";
                    for (int ib = 0; ib < dtdoitaibuucuc.Rows.Count; ib++)
                    {
                        string pt = dtdoitaibuucuc.Rows[ib]["so_hieu"].ToString();
                        string b_so_id = dtdoitaibuucuc.Rows[ib]["so_id"].ToString();
                        string cod = dtdoitaibuucuc.Rows[ib]["cod"].ToString();
                        string dc = dtdoitaibuucuc.Rows[ib]["dchi"].ToString();

                        DataTable dtdetail = P_BILL_GOC(b_so_id);

                        // Only the first row of the detail table is read. An empty result throws,
                        // and the outer catch reports it.
                        string h = dtdetail.Rows[0]["quan_huyen"].ToString();
                        string x = dtdetail.Rows[0]["calralix_xa"].ToString();
                        string tennhan = dtdetail.Rows[0]["ten_nhan"].ToString();
                        string dtnhan = dtdetail.Rows[0]["dt_nhan"].ToString();
                        string kgia = dtdetail.Rows[0]["kgia"].ToString();
                        string tinh = dtdetail.Rows[0]["tinh"].ToString();
                        string ghichu = dtdetail.Rows[0]["ghi_chu"].ToString();
                        string sanpham = dtdetail.Rows[0]["san_pham"].ToString();
                        // An empty note is sent as "Hàng hóa".
                        if (ghichu.Trim() == "")
                        {
                            ghichu = "Hàng hóa";
                        }
                        string dchigui = dtdetail.Rows[0]["dt_gui"].ToString();
                        string tengui = dtdetail.Rows[0]["ten_gui"].ToString();
                        // The credentials passed to P_BEST_LAY_TOKEN depend on the unit code.
                        if (token == "")
                        {
                            if (bien.ma_dvi == "990") token = P_BEST_LAY_TOKEN("<BEST_USER_1>", "<BEST_PASSWORD_1>");
                            if (bien.ma_dvi == "991") token = P_BEST_LAY_TOKEN("<BEST_USER_2>", "<BEST_PASSWORD_2>");
                            if (bien.ma_dvi == "994") token = P_BEST_LAY_TOKEN("<BEST_USER_3>", "<BEST_PASSWORD_3>");
                            if (bien.ma_dvi == "301") token = P_BEST_LAY_TOKEN("<BEST_USER_3>", "<BEST_PASSWORD_4>");
                            if (bien.ma_dvi == "300") token = P_BEST_LAY_TOKEN("<BEST_USER_4>", "<BEST_PASSWORD_4>");
                            if (bien.ma_dvi == "101" || bien.ma_dvi == "992") token = P_BEST_LAY_TOKEN("<BEST_USER_5>", "<BEST_PASSWORD_4>");

                        }
                        DataTable dt_bill = null;
                        // Each unit code supplies its own sender location, name and phone. At most
                        // one of these calls runs for a given unit.
                        if (bien.ma_dvi == "990") dt_bill = P_BEST_TAO_DON(token, pt, ghichu, cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "ngũ hành sơn", "hoà quý", "Số 1 Đường Mẫu A", "Kho gửi A", "0900000001", tinh, h, x, dc, tennhan, dtnhan, kgia, "1");
                        if (bien.ma_dvi == "991") dt_bill = P_BEST_TAO_DON(token, pt, sanpham, cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "hải châu", "hoà cường bắc", "Số 2 Đường Mẫu B,", tengui, "0900000002", tinh, h, x, dc, tennhan, dtnhan, kgia, "2");
                        if (bien.ma_dvi == "994") dt_bill = P_BEST_TAO_DON(token, pt, ghichu, cod, "1", "12490", "0", "0", "0", "0", "TP Hồ Chí Minh", "Bình Thạnh", "Phường 25", "Số 3 Đường Mẫu C", "Kho gửi B", "0900000003", tinh, h, x, dc, tennhan, dtnhan, kgia, "2");
                        if (bien.ma_dvi == "300") dt_bill = P_BEST_TAO_DON(token, pt, ghichu, cod, "1", "12490", "0", "0", "0", "0", "Hà Nội", "Hà Đông", "Phúc La", "Số 4 Đường Mẫu D ", tengui, dchigui, tinh, h, x, dc, tennhan, dtnhan, kgia, "1");
                        if (bien.ma_dvi == "301") dt_bill = P_BEST_TAO_DON(token, pt, ghichu, cod, "1", "12490", "0", "0", "0", "0", "Bắc Giang", "Thành phố Bắc Giang", "Thọ Xương", "Số 5 Đường Mẫu E", tengui, dchigui, tinh, h, x, dc, tennhan, dtnhan, kgia, "1");
                        if (bien.ma_dvi == "101") dt_bill = P_BEST_TAO_DON(token, pt, ghichu, cod, "1", "12490", "0", "0", "0", "0", "Hải Dương", "Bình Giang", "Bình Minh", "Thôn Mẫu F", tengui, dchigui, tinh, h, x, dc, tennhan, dtnhan, kgia, "2");
                        if(bien.ma_dvi == "992") dt_bill = P_BEST_TAO_DON(token, pt, ghichu, cod, "1", "12490", "0", "0", "0", "0", "Hải Phòng", "Hải An", "Đông Hải 1", "Số 6 Đường Mẫu G", "Kho gửi C", "0900000004", tinh, h, x, dc, tennhan, dtnhan, kgia, "2");
                        // A first column of "1" counts as success, and Code is stored in
                        // bill_dtac. Otherwise the text in the second column is recorded in
                        // dt_bill_mang and the loop goes on to the next item.
                        if (dt_bill.Rows[0][0].ToString() == "1")
                        {
                            string code = dt_bill.Rows[0]["Code"].ToString();
                            dtdoitaibuucuc.Rows[ib]["bill_dtac"] = code;

                        }
                        else
                        {
                            dt_bill_mang.Rows.Add();
                            int row = dt_bill_mang.Rows.Count - 1;
                            dt_bill_mang.Rows[row]["so_hieu"] = pt;
                            dt_bill_mang.Rows[row]["loi"] = dt_bill.Rows[0][1].ToString();

                        }

                    }
                }
                // For unit 770 with partner "247", each item is registered in turn. The first
                // failure shows the tracking number and returns before the save. Codes already
                // written to earlier rows are lost with the local table.
                if (bien.ma_dvi == "770" && b_mdtac == "247")//kết bill 247
                {
                    string token = "";
                    for (int ib = 0; ib < dtdoitaibuucuc.Rows.Count; ib++)
                    {
                        string pt = dtdoitaibuucuc.Rows[ib]["so_hieu"].ToString();
                        string b_so_id = dtdoitaibuucuc.Rows[ib]["so_id"].ToString();
                        string cod = dtdoitaibuucuc.Rows[ib]["cod"].ToString();
                        string tinh = dtdoitaibuucuc.Rows[ib]["tinh"].ToString();
                        string dc = dtdoitaibuucuc.Rows[ib]["dchi"].ToString();

                        DataTable dtdetail = P_BILL_GOC(b_so_id);

                        string h = dtdetail.Rows[0]["quan_huyen"].ToString();
                        string x = dtdetail.Rows[0]["calralix_xa"].ToString();
                        string tennhan = dtdetail.Rows[0]["ten_nhan"].ToString();
                        string dtnhan = dtdetail.Rows[0]["dt_nhan"].ToString();
                        string ghichu = dtdetail.Rows[0]["ghi_chu"].ToString();
                        string loai_bp = dtdetail.Rows[0]["loai_bp"].ToString();
                        string dv = dtdetail.Rows[0]["dv"].ToString();
                        string thoi_gian = "TL";
                        // Detail type "1" is sent as "DE" and "4" as "DF". Any other value is
                        // passed on unchanged.
                        if (loai_bp == "1") loai_bp = "DE";
                        if (loai_bp == "4") loai_bp = "DF";
                        if (token == "") token = P_247_LAY_TOKEN("<247_USERNAME>", "<247_PASSWORD>");
                        DataTable dt_bill = P_247_TAO_DON("4909", token, "6230", "0900000005", dtnhan, tennhan, dc, tinh, h, x, "0900000005", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Số 7 Đường Mẫu H, Hà Nội", "Số 7 Đường Mẫu H, Hà Nội", "0", "0", "0", "1", ghichu, loai_bp, thoi_gian, "0", pt, "0", dv);
                        if (dt_bill.Rows[0][0].ToString() == "1")
                        {
                            string code = dt_bill.Rows[0]["Code"].ToString();
                            dtdoitaibuucuc.Rows[ib]["bill_dtac"] = code;

                        }
                        else
                        {
                            MessageBox.Show("Lỗi bill: " + pt);
                            return;

                        }
                    }
                }
                // For partner "JVT" this runs for any unit and makes the same token and order
                // calls as the branch above. It also stops the whole save at the first failure.
                if  (b_mdtac == "JVT")
                {
                    string token = "";
                    for (int ib = 0; ib < dtdoitaibuucuc.Rows.Count; ib++)
                    {
                        string pt = dtdoitaibuucuc.Rows[ib]["so_hieu"].ToString();
                        string b_so_id = dtdoitaibuucuc.Rows[ib]["so_id"].ToString();
                        string cod = dtdoitaibuucuc.Rows[ib]["cod"].ToString();
                        string tinh = dtdoitaibuucuc.Rows[ib]["tinh"].ToString();
                        string dc = dtdoitaibuucuc.Rows[ib]["dchi"].ToString();

                        DataTable dtdetail = P_BILL_GOC(b_so_id);

                        string h = dtdetail.Rows[0]["quan_huyen"].ToString();
                        string x = dtdetail.Rows[0]["calralix_xa"].ToString();
                        string tennhan = dtdetail.Rows[0]["ten_nhan"].ToString();
                        string dtnhan = dtdetail.Rows[0]["dt_nhan"].ToString();
                        string ghichu = dtdetail.Rows[0]["ghi_chu"].ToString();
                        string loai_bp = dtdetail.Rows[0]["loai_bp"].ToString();
                        string dv = dtdetail.Rows[0]["dv"].ToString();
                        string thoi_gian = "TL";
                        if (loai_bp == "1") loai_bp = "DE";
                        if (loai_bp == "4") loai_bp = "DF";
                        if (token == "") token = P_247_LAY_TOKEN("<247_USERNAME>", "<247_PASSWORD>");
                        DataTable dt_bill = P_247_TAO_DON("4909", token, "6230", "0900000005", dtnhan, tennhan, dc, tinh, h, x, "0900000005", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Số 7 Đường Mẫu H, Hà Nội", "Số 7 Đường Mẫu H, Hà Nội", "0", "0", "0", "1", ghichu, loai_bp, thoi_gian, "0", pt, "0", dv);
                        if (dt_bill.Rows[0][0].ToString() == "1")
                        {
                            string code = dt_bill.Rows[0]["Code"].ToString();
                            dtdoitaibuucuc.Rows[ib]["bill_dtac"] = code;

                        }
                        else
                        {
                            MessageBox.Show("Lỗi bill: " + pt);
                            return;

                        }
                    }
                }

                // This branch reads its detail through P_BILL_GOC_01, which returns two tables:
                // the shipment in Tables[0] and its item list in Tables[1].
                if (b_mdtac == "NORRODOR" && bien.ma_dvi == "234")
                {
                    string token = "";
                    if (bien.ma_dvi == "234") token = "<NORRODOR_TOKEN_234>";
                    if (bien.ma_dvi == "430") token = "<NORRODOR_TOKEN_430>";

                    for (int ih = 0; ih < dtdoitaibuucuc.Rows.Count; ih++)
                    {
                        string pt = dtdoitaibuucuc.Rows[ih]["so_hieu"].ToString();
                        string b_so_id = dtdoitaibuucuc.Rows[ih]["so_id"].ToString();
                        string cod = dtdoitaibuucuc.Rows[ih]["cod"].ToString();
                        string dc = dtdoitaibuucuc.Rows[ih]["dchi"].ToString();
                        double kluong_phat = 0;
                        // kluong_phat comes from the grid row and stays 0 when the cell is blank
                        // or not a number.
                        try { kluong_phat = double.Parse(dtdoitaibuucuc.Rows[ih]["kluong_phat"].ToString()); } catch { }
                        DataSet dsbg = P_BILL_GOC_01(b_so_id, b_mdtac);
                        DataTable dtdetail = dsbg.Tables[0];
                        DataTable dtdetail1 = dsbg.Tables[1];
                        string tinh = dtdetail.Rows[0]["tinh"].ToString();
                        string inv = "LCOD";
                        // inv defaults to "LCOD" and becomes "PHS" when the unit and province
                        // codes match one of the listed pairs.
                        if(bien.ma_dvi == "234" && tinh=="1") inv = "PHS";
                        if (bien.ma_dvi == "430" && tinh == "51") inv = "PHS";

                        string h = dtdetail.Rows[0]["quan_huyen"].ToString();
                        string x = dtdetail.Rows[0]["calralix_xa"].ToString();
                        string tennhan = dtdetail.Rows[0]["ten_nhan"].ToString();
                        string dtnhan = dtdetail.Rows[0]["dt_nhan"].ToString();
                        string ghichu = dtdetail.Rows[0]["ghi_chu"].ToString();
                        string soluong = dtdetail.Rows[0]["so_kien"].ToString();
                        string dchigui = dtdetail.Rows[0]["dt_gui"].ToString();
                        string tengui = dtdetail.Rows[0]["ten_gui"].ToString();
                        string kgia = dtdetail.Rows[0]["kgia"].ToString();
                        double kluong = 0;
                        dtdetail1.TableName = "items";
                        // Json.NET writes the item table as an array of row objects, so the result
                        // looks like " { 'items':[{...},{...}]}".
                        string itemslist = " { \'items\':" + JsonConvert.SerializeObject(dtdetail1) + "}";
                        try { kluong = double.Parse(dtdetail.Rows[0]["kluong"].ToString()); } catch { };
                        // A non-zero weight from the grid overrides the detail weight. For
                        // example, a detail weight of 2 with kluong_phat 3.5 sends 3.5.
                        if (kluong_phat != 0) kluong = kluong_phat;
                        DataTable dt_bill = null;
                        if (bien.ma_dvi == "234")
                            dt_bill = P_NORRODOR_TAO_DON(token, pt, "0", tengui, "Số 8 Đường Mẫu I, Hà Nội", dchigui, "sender@mail.example", "192", "8", "1", tennhan, dc, dtnhan, "", x, h, ghichu, "", soluong, kgia, kluong.ToString(), "HH", "3", inv, "", "", cod, itemslist);
                        else if (bien.ma_dvi == "430")
                            dt_bill = P_NORRODOR_TAO_DON(token, pt, "0", tengui, "Số 9 Đường Mẫu K, Đồng Nai", dchigui, "sender@mail.example", "9948", "579", "51", tennhan, dc, dtnhan, "", x, h, ghichu, "", soluong, kgia, kluong.ToString(), "HH", "3", inv, "", "", cod, itemslist);
                        // A reply with more than one column counts as success, and ORDER_NUMBER
                        // becomes bill_dtac. Otherwise the "loi" text is shown and the method
                        // returns before saving.
                        if (dt_bill.Columns.Count > 1)
                        {
                            string code = dt_bill.Rows[0]["ORDER_NUMBER"].ToString();
                            dtdoitaibuucuc.Rows[ih]["bill_dtac"] = code;

                        }
                        else
                        {
                            string loi = dt_bill.Rows[0]["loi"].ToString();
                            MessageBox.Show("Lỗi bill: " + pt + " " + loi);
                            return;
                        }
                    }
                }
                // For unit 991 with partner "GHSV", each item is registered. Weight is worked out
                // the same way as in the branch above.
                if (bien.ma_dvi == "991" && b_mdtac == "GHSV")// đà nẵng
                {


                    for (int ih = 0; ih < dtdoitaibuucuc.Rows.Count; ih++)
                    {
                        string pt = dtdoitaibuucuc.Rows[ih]["so_hieu"].ToString();
                        string b_so_id = dtdoitaibuucuc.Rows[ih]["so_id"].ToString();
                        string cod = dtdoitaibuucuc.Rows[ih]["cod"].ToString();
                        string dc = dtdoitaibuucuc.Rows[ih]["dchi"].ToString();
                        double kluong_phat = 0;
                        try { kluong_phat = double.Parse(dtdoitaibuucuc.Rows[ih]["kluong_phat"].ToString()); } catch { }
                        DataSet dsbg = P_BILL_GOC_01(b_so_id, b_mdtac);
                        DataTable dtdetail = dsbg.Tables[0];
                        DataTable dtdetail1 = dsbg.Tables[1];
                        string tinh = dtdetail.Rows[0]["tinh"].ToString();

                        string h = dtdetail.Rows[0]["quan_huyen"].ToString();
                        string x = dtdetail.Rows[0]["calralix_xa"].ToString();
                        string tennhan = dtdetail.Rows[0]["ten_nhan"].ToString();
                        string dtnhan = dtdetail.Rows[0]["dt_nhan"].ToString();
                        string ghichu = dtdetail.Rows[0]["ghi_chu"].ToString();
                        string dchigui = dtdetail.Rows[0]["dt_gui"].ToString();
                        string tengui = dtdetail.Rows[0]["ten_gui"].ToString();
                        string kgia = dtdetail.Rows[0]["kgia"].ToString();
                        double kluong = 0;
                        dtdetail1.TableName = "items";
                        string itemslist = " { \'items\':" + JsonConvert.SerializeObject(dtdetail1) + "}";
                        try { kluong = double.Parse(dtdetail.Rows[0]["kluong"].ToString()); } catch { };
                        if (kluong_phat != 0) kluong = kluong_phat;

                        DataTable dt_bill = P_GHSV_TAO_DON("<GHSV_TOKEN>", "540", "Hàng", kluong.ToString(), cod, pt, tinh, h, x, dc, tennhan, dtnhan, kgia, ghichu);
                        // A reply with more than five columns counts as success, and required_code
                        // is stored. Otherwise the "msg" text is shown and the method returns
                        // without saving.
                        if (dt_bill.Columns.Count > 5)
                        {
                            string code = dt_bill.Rows[0]["required_code"].ToString();
                            dtdoitaibuucuc.Rows[ih]["bill_dtac"] = code;

                        }
                        else
                        {
                            string loi = dt_bill.Rows[0]["msg"].ToString();
                            MessageBox.Show("Lỗi bill: " + pt + " " + loi);
                            return;
                        }
                    }
                }
                // Items that failed in the BEST branch are removed by tracking number, so they are
                // not included in the save.
                if (dt_bill_mang.Rows.Count > 0)
                {
                    for (int ic = 0; ic < dt_bill_mang.Rows.Count; ic++)
                    {
                        string h = dt_bill_mang.Rows[ic]["so_hieu"].ToString();
                        bang.P_BO_HANG(ref dtdoitaibuucuc, "so_hieu", h);
                    }
                    
                }
                // The whole cleaned table, with any bill_dtac codes, goes to the procedure as a
                // single XML string.
                string ct_tuyen = bang.bang_xml(dtdoitaibuucuc);
                object[] goi = new object[] { ct_tuyen, b_ngayht,b_mdtac ,b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, be_dcm_ngay, b_kluong_bke };
                // goi2 adds the knoi selection and the phi_kn text. A null phi_kn value would
                // throw here, even for units that use goi.
                object[] goi2 = new object[] { ct_tuyen, b_ngayht, b_mdtac, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, be_dcm_ngay, b_kluong_bke,knoi_ci, phi_kn.Value.ToString()};
                // Later assignments override earlier ones. Units 320 and 590 use
                // CPN_KT_XN_BP_CUOC_DI_2 with goi2, units 750 and 751 use their own procedure with
                // goi2, and every other unit calls its chosen procedure with goi.
                string proc = "CPN_KT_XN_BP_CUOC_DI_1";
                if (bien.ma_dvi == "740" || bien.ma_dvi == "741" || bien.ma_dvi == "743") proc = "CPN_KT_XN_BP_CUOC_DI_740";
                if (bien.ma_dvi == "210" ) proc = "CPN_KT_XN_BP_CUOC_DI_210";
                if (bien.ma_dvi == "750" || bien.ma_dvi == "751" ) proc = "CPN_KT_XN_BP_CUOC_DI_750_1";
                if(bien.ma_dvi == "239") proc = "CPN_KT_XN_BP_CUOC_DI_239";
                if (bien.ma_dvi == "320" || bien.ma_dvi == "590") {
                    proc = "CPN_KT_XN_BP_CUOC_DI_2"; dbsql.P_GOIHAM(goi2, proc); }
                else if (bien.ma_dvi == "750" || bien.ma_dvi == "751") dbsql.P_GOIHAM(goi2, proc);
                else dbsql.P_GOIHAM(goi, proc);
                // For unit 650, after the save, each row whose ma_kh is "SNAPPY" in any case gets
                // a tracking event stamped with the current local time. The returned string is not
                // checked.
                if (bien.ma_dvi == "650")
                {
                    for (int ie = 0; ie < dtdoitaibuucuc.Rows.Count; ie++)
                    {
                        if (dtdoitaibuucuc.Rows[ie]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                        {
                            string so_hieu = dtdoitaibuucuc.Rows[ie]["so_hieu"].ToString();
                            string b_so_id = dtdoitaibuucuc.Rows[ie]["so_id"].ToString();
                            string trang_thai = "Chuyển tiếp";
                            string ngay_ht = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            string vai = "THN Hà nội";
                            string ret = P_LO_TRINH(so_hieu, trang_thai, "3", ngay_ht, vai, b_so_id);
                        }
                    }

                }

                // Refreshes the manifest list and clears the item grid's source before the success
                // message appears.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu đi thành công");
                // Failed items are listed as tracking number, a dash and the error, with no
                // separator between entries. For example, two failures give "A1-err1B2-err2".
                if(dt_bill_mang.Rows.Count > 0)
                {
                    string mess = "";
                    for (int ic = 0; ic < dt_bill_mang.Rows.Count; ic++)
                    {
                        mess += dt_bill_mang.Rows[ic]["so_hieu"].ToString();
                        mess = mess + "-" + dt_bill_mang.Rows[ic]["loi"].ToString();
                    }
                    MessageBox.Show("Bill lỗi: " + mess);
                }

                // The form is reset only after both messages have been closed.
                P_MOI();
            }
            catch (SqlException ex) { MessageBox.Show("loi: " + ex.Message); return; }
            catch (Exception ex) { MessageBox.Show("loi: " + ex.Message); return;  }

        }


        /// <summary>
        /// Returns null if CPN_DT_BP throws. Callers index Tables[0] directly, so that null
        /// surfaces as an exception caught in btn_xn_Click.
        /// </summary>
        private DataSet P_BILL_GOC_01(string b_so_id, string b_ma_dtac)
        {
            DataSet d = null;
            try
            {
                d = dbsql.Fds_LKE(new Object[] { b_so_id, b_ma_dtac }, "CPN_DT_BP");
            }
            catch { };
            return d;
        }
        /// <summary>
        /// Creates a new norrodor object on each call and returns the string from snappy_lo_trinh
        /// unchanged.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor v = new Express.snappy.norrodor();
            string ret = v.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);

            return ret;
        }

        /// <summary>
        /// The response is wrapped in brackets so that one JSON object deserialises as a one-row
        /// DataTable, and the "token" column is returned. For example, {"token":"abc"} becomes
        /// [{"token":"abc"}] and returns "abc".
        /// </summary>
        private string P_BEST_LAY_TOKEN(string b_ma_kh, string b_pass)
        {
            Express.snappy.norrodor v = new Express.snappy.norrodor();
            String res = "[" + v.best_lay_token(b_ma_kh, b_pass) + "]";
            DataTable stock = (DataTable)JsonConvert.DeserializeObject(res, (typeof(DataTable)));
            return stock.Rows[0]["token"].ToString();

        }
    }
}
