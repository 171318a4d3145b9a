/*
 * Saves a batch of shipment rows from the grid. button2_Click copies the grid into a DataTable and
 * cleans weights and province/area columns. It checks rate-table codes, prices rows for branch
 * 200, serializes the batch and two companion tables to XML and passes them to a database
 * procedure chosen by the session's ma_dvi. A batch is saved normally ("D") or held ("T", when
 * trang_thai reads "Treo"); held rows skip the rate-table check, ktra_th_bp and pricing and have
 * their blanks filled with "0". After a successful save the grid and the shared
 * Cthuvien.se.b_dt_sk table are cleared and P_LKE reloads the list; P_LO_TRINH wraps the tracking
 * web-service call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Data.OleDb;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : fnhap
    {
        /// <summary>
        /// Validates, prices and stores the whole grid in one call. Every edit below is made on the
        /// DataTable copy dt, not on the grid cells, until the grid is cleared after the save
        /// succeeds.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            // While b_file_bstt is 1 this button only points the user to the other save button and
            // does nothing else.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;

            }

            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }
            // Any b_so_id_sdbs shorter than 20 characters counts as "0" (no existing batch being
            // changed). A value that is not "0" later skips the per-row rate-table match and sends
            // so_id_sdbs = "1" to the procedure.
            if (b_so_id_sdbs.Length < 20)
            { b_so_id_sdbs = "0"; }
            // The ma_dvi of the returned session object picks branch defaults, the rows that get
            // priced, the save procedure and the post-save tracking call.
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // "T" marks a held batch and "D" a normal one. The flag decides which of the two
            // processing branches below runs and is also passed to the procedure.
            string bstt_ch_dl = "D";
            if (trang_thai.Text == "Treo") bstt_ch_dl = "T";
            // A batch cannot be saved without ten_ctu, which is sent as the batch name parameter.
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // Branch 190 replaces each ma_kh with the value P_HOI_MA_kh returns for it before
            // anything else reads the column.
            if (b_nsd.ma_dvi == "190")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ma_kh"] = P_HOI_MA_kh(dt.Rows[i]["ma_kh"].ToString());
                }
            }
            // Each row's weights are cleaned with Replace, not parsed. Commas are removed, then
            // the substrings ".000000" down to ".0" are removed in that order, longest first. For
            // example "1,200.000000" becomes "1200", while "2.5" contains none of them and stays
            // "2.5".
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");

                // Every row gets the sending province from tinh_gui as ma_dvi_htai, whatever the
                // grid held.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;

                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                }
                // Spaces are removed so that the vung_sau length and number tests in the pricing
                // loop see only the code.
                dt.Rows[i]["vung_sau"] = dt.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }
            // bang.P_DON runs on so_hieu only when chk_bill_td is unchecked.
            if (chk_bill_td.Checked == false)
            {
                bang.P_DON(ref dt, "so_hieu");
            }
            string b_bcuoc = "";
            // The whole block is wrapped in an empty catch, so an exception here (for example no
            // selection in ma_bcuoc) leaves b_bcuoc empty and the save goes on to the defaults
            // below.
            try
            {
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    if (bstt_ch_dl == "D")
                    {
                        bang.P_DON(ref dt, "bang_cuoc");
                    }
                    // For a normal new batch every row's bang_cuoc must equal the selected rate
                    // table. The first mismatch activates that row's so_hieu cell in the grid and
                    // stops the save.
                    if (bstt_ch_dl == "D" & b_so_id_sdbs == "0")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["bang_cuoc"].ToString() != b_bcuoc)
                            {
                                MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
                                // A non-integer stt only shows a warning; the loop and the save
                                // continue.
                                int stt = int.Parse(dt.Rows[i]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch { }

            // An empty or "0" rate table falls back to a fixed code for these company types and
            // for branches 530 and 630. Rows with no bang_cuoc take this value later.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650")
            {
                if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "TUPHAT";
            }
            if (b_nsd.ma_dvi == "530")
            {
                if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "VIPTP";
            }
            if (b_nsd.ma_dvi == "630")
            {
                if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "ASEAN";
            }



            // If se.dv_gt cannot be copied, a table with one unnamed column and one empty row is
            // used instead, so the XML parameter is never missing. Rows of b_dt_dv_cd are appended
            // when it has any.
            DataTable dt_gt;
            dt_gt = new DataTable();
            try { dt_gt = Cthuvien.se.dv_gt.Copy(); }
            catch { dt_gt.Columns.Add(); dt_gt.Rows.Add(); }
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dt_gt, b_dt_dv_cd);
            }
            catch { }
            // Column names are lower-cased and the table is named "kgia" before serializing; this
            // XML is the second procedure argument.
            bang.P_TENCOL_LOW(ref dt_gt); dt_gt.TableName = "kgia"; string dt_gt_xml = bang.bang_xml(dt_gt);

            // Built like dt_gt. The shared b_dt_sk is copied, passed to P_BO_HANG with "so_id" and
            // an empty value, and serialized as "so_kien". Only the "_SK" procedures receive it.
            DataTable sk;
            sk = new DataTable();
            try { sk = Cthuvien.se.b_dt_sk.Copy(); }
            catch { sk.Columns.Add(); sk.Rows.Add(); }
            try { bang.P_BO_HANG(ref sk, "so_id", ""); }
            catch { }

            bang.P_TENCOL_LOW(ref sk); sk.TableName = "so_kien"; string sk_xml = bang.bang_xml(sk);

            string nsd = "";
            try
            {
                nsd = dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch { }


            // The batch table is named "bp" for its XML. ma_tke is added here, and it is later set
            // to "0" for every row and tested to decide which rows get priced.
            dt.TableName = "bp";
            dt.Columns.Add("ma_tke", typeof(string));
            // they cac column gtgt
            bang.P_THEM_COL(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

            // b_knoi stays empty when knoi has no selection; it is passed straight to the
            // procedure.
            string b_knoi = "";
            try
            { b_knoi = knoi.SelectedValue.ToString(); }
            catch { }

            // b_cuoc_qt_vnd is "C" only for the branches listed and "K" for all others. It decides
            // which way the province columns are copied in the next loop.
            if (b_nsd.ma_dvi != "680" & b_nsd.ma_dvi != "681" & b_nsd.ma_dvi != "682" & b_nsd.ma_dvi != "683" & b_nsd.ma_dvi != "684" & b_nsd.ma_dvi != "685" & b_nsd.ma_dvi != "686"
                & b_nsd.ma_dvi != "687" & b_nsd.ma_dvi != "688" & b_nsd.ma_dvi != "689" & b_nsd.ma_dvi != "690" & b_nsd.ma_dvi != "691" & b_nsd.ma_dvi != "270" & b_nsd.ma_dvi != "490"
                & b_nsd.ma_dvi != "491" & b_nsd.ma_dvi != "320" & b_nsd.ma_dvi != "940" & b_nsd.ma_dvi != "941" & b_nsd.ma_dvi != "410" & b_nsd.ma_dvi != "710" & b_nsd.ma_dvi != "720"
                & b_nsd.ma_dvi != "802" & b_nsd.ma_dvi != "803" & b_nsd.ma_dvi != "804" & b_nsd.ma_dvi != "310")
                b_cuoc_qt_vnd = "K"; else
            { b_cuoc_qt_vnd = "C"; }
            // With "K", VND copies ma_tinh into tinh and USD copies tinh into ma_tinh. With "C",
            // only tn_qt = "TN" copies ma_tinh into tinh. This has to run before ma_tinh is
            // dropped two lines below.
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                { dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString(); }
                if (ma_nt.Text == "USD" & b_cuoc_qt_vnd == "K")
                { dt.Rows[i]["ma_tinh"] = dt.Rows[i]["tinh"].ToString(); }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }
                dt.Rows[i]["ma_tke"] = "0";

            }
            // ma_tinh and the columns added above are removed, so the XML sent to the database has
            // none of them.
            bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");
            bang.P_BO_COT(ref dt, new string[] { "ma_tinh" });
            bang.P_BO_COT(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });

            // The empty check runs after all the column work, so an empty grid still gets this far
            // before being rejected.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm"); return;
            }
            else

            {
                // ik gates the save. ktra_th_bp sets it for a normal batch and a held batch sets
                // it to 1. If ktra_th_bp throws, the message is shown, ik stays 0, the loop below
                // still runs, and the save then stops silently.
                int ik = 0;
                if (bstt_ch_dl == "D")
                {
                    try
                    {
                        ik = ktra_th_bp(ref dt);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi:" + ex.Message);
                    }


                    // When these two permissions report "C", the surcharge and VAT formulas
                    // further down change.
                    string isPPNL_DV = "K";
                    string isPPNL_COD = "K";
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") isPPNL_DV = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C") isPPNL_COD = "C";
                    int index = 0;
                    for (; index < dt.Rows.Count; index++)
                    {
                        // A row without its own rate table takes the batch value b_bcuoc,
                        // including the fallback codes set above.
                        if (dt.Rows[index]["bang_cuoc"].ToString() == "" || dt.Rows[index]["bang_cuoc"].ToString() == "0")
                        {
                            dt.Rows[index]["bang_cuoc"] = b_bcuoc;
                        }

                        // Only branch 200 prices rows, and only rows whose ma_tke is not "0" after
                        // ktra_th_bp. Every other row keeps the charges it arrived with.
                        if (b_nsd.ma_dvi == "200" && dt.Rows[index]["ma_tke"].ToString() != "0")
                        {
                            string ma_kh = dt.Rows[index]["ma_kh"].ToString();
                            DataTable dt_ma_kh = dbsql.Fdt_LKE(ma_kh, "CPN_MA_KH_TEN");
                            string loai_bp = dt.Rows[index]["loai_bp"].ToString();
                            // A missing loai_bp stops the whole save at the first such row,
                            // because the main-charge lookup needs it.
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[index]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            int huyen = int.Parse(dt.Rows[index]["huyen"].ToString());
                            string vung_sau = dt.Rows[index]["vung_sau"].ToString();
                            if (vung_sau == "0") vung_sau = "";
                            string kluong = dt.Rows[index]["kluong"].ToString();
                            string tinh = tinh_gui.Text;

                            int kt_tn = 0;
                            string bien_tn = "K";
                            // A two-character destination tinh sets kt_tn to 1 for both charge
                            // lookups; any other length leaves it 0.
                            if (dt.Rows[index]["tinh"].ToString().Length == 2) bien_tn = "C";
                            if (bien_tn == "C") kt_tn = 1;
                            int idate = chuyen.CNG_SO(ngay_nh.Text);
                            string bang_cuoc = ma_bcuoc.SelectedValue.ToString();

                            string tinh_den = dt.Rows[index]["tinh"].ToString().Trim();
                            // Column 0 of the P_CUOC_CHINH result is the main charge and "0" there
                            // means no rate is set up. Column 4 goes to cuoc_hx and column 2
                            // becomes b_phu_phi, the surcharge percentage used below.
                            DataTable dt_cuoc = P_CUOC_CHINH(1, ma_kh, bang_cuoc, loai_bp, kluong, tinh_den, huyen, kt_tn, tinh, idate);
                            if (dt_cuoc.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[index]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dt.Rows[index]["cuoc_chinh"] = dt_cuoc.Rows[0][0].ToString();
                            dt.Rows[index]["cuoc_hx"] = dt_cuoc.Rows[0][4].ToString();
                            b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());


                            string vungden = tinh_gui.Text;
                            // A vung_sau that parses to a positive number of three or more digits
                            // is taken as the extra charge itself and cleared to "0". For example
                            // "15000" gives cuoc_bs 15000. Anything else, such as "12", a
                            // non-numeric code (read as 0) or a negative number, is priced through
                            // P_CUOC_DV.
                            if (vung_sau != "" & vung_sau != "0")
                            {
                                int iigia = 0;
                                try
                                {
                                    iigia = chuyen_int(vung_sau);
                                }
                                catch { }
                                int iint = iigia.ToString().Length;
                                if ((iint) > 2)
                                {
                                    if (iigia > 0)
                                    {
                                        dt.Rows[index]["cuoc_bs"] = iigia;
                                        dt.Rows[index]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        // A single-column result is an error row. Its "loi" text
                                        // is shown and the save stops. Otherwise column 0 is the
                                        // extra charge and column 1 is cuoc_phat_bs.
                                        DataTable dt_dv = P_CUOC_DV(2, ma_kh, bang_cuoc, vung_sau, kluong, tinh_den, huyen, kt_tn, "0", "0", vungden, idate);
                                        if (dt_dv.Rows.Count > 0)
                                        {
                                            if (dt_dv.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                                return;
                                            }

                                            dt.Rows[index]["cuoc_bs"] = dt_dv.Rows[0][0].ToString();
                                            dt.Rows[index]["cuoc_phat_bs"] = dt_dv.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    // Same lookup and error handling as above, for codes of one or
                                    // two digits or that do not parse as numbers.
                                    DataTable dt_dv = P_CUOC_DV(2, ma_kh, bang_cuoc, vung_sau, kluong, tinh_den, huyen, kt_tn, "0", "0", vungden, idate);
                                    if (dt_dv.Rows.Count > 0)
                                    {
                                        if (dt_dv.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                            return;
                                        }

                                        dt.Rows[index]["cuoc_bs"] = dt_dv.Rows[0][0].ToString();
                                        dt.Rows[index]["cuoc_phat_bs"] = dt_dv.Rows[0][1].ToString();
                                    }

                                }
                            }


                            /// -----COD--------
                            if (dt.Rows[index]["cod"].ToString() != "0")
                            {
                                // A non-zero COD must parse as an int, or the save stops and
                                // reports the zero-based row index. Only a positive amount
                                // triggers the fee lookup, but the COD reference columns are
                                // filled either way.
                                int tien_cod = 0;
                                string so_hieu = dt.Rows[index]["so_hieu"].ToString();
                                try
                                {
                                    tien_cod = int.Parse(dt.Rows[index]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + index.ToString() + ":loi");
                                    return;
                                }
                                dt.Rows[index]["so_cod"] = so_hieu;
                                dt.Rows[index]["tien_hd"] = dt.Rows[index]["cod"].ToString();
                                dt.Rows[index]["so_hd"] = so_hieu;
                                DataTable dt_ma_kh_1 = new DataTable();
                                DataTable dt_cuoc_ct;
                                if (tien_cod>0)
                                {

                                    // CPN_MA_COD_CT returns thu_ho and chuyen_tien for this
                                    // customer, amount and destination. Both fees are stored and
                                    // also added into cuoc_bs. For example 5000 + 10000 + 3000
                                    // gives cuoc_bs 18000.
                                    object[] P_DL = new object[] { ma_kh, tien_cod, tinh_den, huyen, 0}; 
                                    dt_cuoc_ct = dbsql.Fdt_LKE(P_DL, "CPN_MA_COD_CT");
                                    try
                                    {
                                        dt.Rows[index]["cuoc_cod"] = chuyen_int(dt_cuoc_ct.Rows[0]["thu_ho"].ToString());
                                        dt.Rows[index]["cuoc_ct"] = dt_cuoc_ct.Rows[0]["chuyen_tien"].ToString();
                                        dt.Rows[index]["cuoc_bs"] = chuyen_int(dt.Rows[index]["cuoc_bs"].ToString()) + chuyen_int(dt_cuoc_ct.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cuoc_ct.Rows[0]["chuyen_tien"].ToString());
                                        // The " Thu amount; " note is put in front only if ghi_chu
                                        // does not already contain it, so saving the same rows
                                        // again does not repeat it. Any failure in this block,
                                        // such as an empty lookup result, is swallowed and the fee
                                        // columns keep their earlier values.
                                        string ghi_chu_cod = " Thu " + chuyen.CH_CSO(dt.Rows[index]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dt.Rows[index]["ghi_chu"].ToString().Contains(ghi_chu_cod))
                                        {
                                            dt.Rows[index]["ghi_chu"] = ghi_chu_cod + " " + dt.Rows[index]["ghi_chu"].ToString();
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                            }
                            /////// tinh cuoc phat sinh        
                            double cuoc_chinh = chuyen_int(dt.Rows[index]["cuoc_chinh"].ToString());
                            // The charges are re-read through chuyen_int, so the COD fees added
                            // above are included in cuoc_bs.
                            double cuoc_bs = chuyen_int(dt.Rows[index]["cuoc_bs"].ToString());
                            dt.Rows[index]["tong_cuoc"] = (cuoc_bs + cuoc_chinh).ToString();
                            double tongphi = 0;
                            double thue_cuoc_chinh = 0;
                            double thue_cuoc_bs = 0;
                            double tong_cuoc = cuoc_chinh + cuoc_bs;
                            double dthu_vat_dv = 0;
                            // With ppnl_dv the surcharge is b_phu_phi percent of main plus extra
                            // charge, rounded away from zero; thue_cuoc_bs is still 0 here, so
                            // both inner formulas match. Without ppnl_dv it applies to the main
                            // charge only and uses Math.Round's default round-half-to-even.
                            if (isPPNL_DV == "C")
                            {
                                if (isPPNL_COD == "C")
                                    tongphi = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    tongphi = Math.Round((tong_cuoc - thue_cuoc_bs) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                tongphi = Math.Round(cuoc_chinh * b_phu_phi / 100);

                            // For VND with b_vat > 0 and b_vat_dv = 0, tax is a tenth of main plus
                            // surcharge plus one eleventh of the extra charge. For example main
                            // 100000, extra 11000 and 10% surcharge give 11000 + 1000 = 12000.
                            // With b_vat = 0, tax is one eleventh of the VAT-inclusive total, e.g.
                            // (111000 + 10000) / 11 = 11000.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        thue_cuoc_chinh = Math.Round((cuoc_chinh + tongphi) / 10, 0, MidpointRounding.AwayFromZero)
                                            + Math.Round(cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                    else
                                        thue_cuoc_chinh = Math.Round((tong_cuoc + tongphi) / 10, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    thue_cuoc_chinh = Math.Round((tong_cuoc + tongphi) / 11, 0, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // For other currencies the surcharge is recomputed on the whole
                                // charge to 2 decimals, replacing the value above, and tax is kept
                                // to 4 or 2 decimals.
                                tongphi = Math.Round(tong_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    thue_cuoc_chinh = Math.Round((tong_cuoc + tongphi) / 10, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    thue_cuoc_chinh = Math.Round((tong_cuoc + tongphi) / 11, 2, MidpointRounding.AwayFromZero);
                                }
                            }

                            // Revenue with b_vat > 0 and b_vat_dv = 0 counts the extra charge net
                            // of its included tax. In the example above that is 100000 + 10000 +
                            // 10000 + 12000 = 132000. With b_vat_dv > 0 the tax is simply added on
                            // top.
                            dthu_vat_dv = tong_cuoc + tongphi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    dthu_vat_dv += thue_cuoc_chinh;
                                else
                                    dthu_vat_dv = cuoc_chinh + Math.Round(cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + tongphi + thue_cuoc_chinh;
                            }
                            // With chk_vat unchecked, tax is zeroed. When b_vat is 0 each amount
                            // is also divided by 1.1 and rounded: 100000 gives 90909, 11000 gives
                            // 10000, a 10000 surcharge gives 9091, and revenue becomes 110000.
                            if (chk_vat.Checked == false)
                            {
                                if (b_vat == 0)
                                {
                                    cuoc_chinh = Math.Round(cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                                    cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    tong_cuoc = cuoc_chinh + cuoc_bs;
                                    tongphi = Math.Round(tongphi / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                thue_cuoc_chinh = 0;
                                dthu_vat_dv = tong_cuoc + tongphi;
                            }
                            // tong_cuoc is overwritten here to include the surcharge, replacing
                            // the sum written earlier in the loop.
                            dt.Rows[index]["tong_cuoc"] = tong_cuoc + tongphi;
                            dt.Rows[index]["p_phi"] = tongphi;
                            dt.Rows[index]["vat"] = thue_cuoc_chinh;
                            dt.Rows[index]["dthu"] = dthu_vat_dv;
                            // USD revenue is converted with b_tg and rounded to a whole number;
                            // other currencies are copied unchanged.
                            if (ma_nt.Text == "USD")
                            {
                                dt.Rows[index]["dthu_qd"] = Math.Round(dthu_vat_dv * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt.Rows[index]["dthu_qd"] = dthu_vat_dv;
                            }
                            dt.Rows[index]["ch_ct"] = "1";
                            // Blank charge cells become "0" so that the serialized XML carries a
                            // number for each of them.
                            if (dt.Rows[index]["cuoc_bs"].ToString() == "") dt.Rows[index]["cuoc_bs"] = "0";
                            if (dt.Rows[index]["cuoc_phat"].ToString() == "") dt.Rows[index]["cuoc_phat"] = "0";
                            if (dt.Rows[index]["cuoc_phat_bs"].ToString() == "") dt.Rows[index]["cuoc_phat_bs"] = "0";
                        }

                    }

                }
                else if (bstt_ch_dl == "T")
                {
                    // A held batch skips ktra_th_bp and pricing. Every blank cell becomes "0" and
                    // each row gets the user's branch and the batch rate table.
                    ik = 1;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            if (dt.Rows[i][j].ToString() == "") dt.Rows[i][j] = "0";
                        }
                        dt.Rows[i]["ma_dvi"] = b_nsd.ma_dvi;
                        dt.Rows[i]["bang_cuoc"] = b_bcuoc;
                    }
                }
                if (ik == 0) return;
                // Automatic printing is requested only when chk_ngay is both checked and visible,
                // and only the P_DL2 procedures receive the flag.
                string tt_in_tudong = "K";
                if (chk_ngay.Checked == true && chk_ngay.Visible == true) tt_in_tudong = "C";
                // The XML character reference for control character U+001F is removed, since XML
                // 1.0 does not allow that character.
                string xml_hh = bang.bang_xml(dt);
                xml_hh = xml_hh.Replace("&#x1F;", "");
                int ngaynh = 0;
                // A date containing "/" is read from its first 10 characters with CNG_SO.
                // Otherwise the text is taken as eight digits in day, month, year order and
                // rebuilt in year, month, day order before int.Parse.
                if (ngay_nh.Text.Contains("/"))
                    ngaynh = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else { ngaynh = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)); }
                // A tui_so that does not parse as an int is sent as 0.
                int tui_so_int = 0;
                try { tui_so_int = int.Parse(tui_so.Text); } catch { }
                string tnqt = ma_nt.Text;
                string so_id_sdbs = "0";
                if (b_so_id_sdbs != "0") so_id_sdbs = "1";
                // Four argument lists cover the procedures. The "_SK" lists insert the so_kien XML
                // as the third argument and the "2" lists add the print flag at the end; each
                // procedure below is paired with a fixed list.
                object[] P_DL1 = new object[] { xml_hh, dt_gt_xml, ngaynh, ten_ctu.Text, b_so_id_ctu, tui_so_int, tnqt, bstt_ch_dl, so_id_sdbs, b_knoi, gio_nh.Text };
                object[] P_DL1_SK = new object[] { xml_hh, dt_gt_xml, sk_xml, ngaynh, ten_ctu.Text, b_so_id_ctu, tui_so_int, tnqt, bstt_ch_dl, so_id_sdbs, b_knoi, gio_nh.Text };
                object[] P_DL2 = new object[] { xml_hh, dt_gt_xml, ngaynh, ten_ctu.Text, b_so_id_ctu, tui_so_int, tnqt, bstt_ch_dl, so_id_sdbs, b_knoi, gio_nh.Text, tt_in_tudong };
                object[] P_DL2_SK = new object[] { xml_hh, dt_gt_xml, sk_xml, ngaynh, ten_ctu.Text, b_so_id_ctu, tui_so_int, tnqt, bstt_ch_dl, so_id_sdbs, b_knoi, gio_nh.Text, tt_in_tudong };
                try
                {
                    // The branch code picks the save procedure, and branches not listed use
                    // CPN_GD_BP_LUU with P_DL1.
                    if (b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "802" || b_nsd.ma_dvi == "803" || b_nsd.ma_dvi == "804")
                    {
                        dbsql.P_GOIHAM(P_DL2_SK, "CPN_GD_BP_LUU_210_1");
                    }
                    else if (b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "620")
                        dbsql.P_GOIHAM(P_DL1_SK, "CPN_GD_BP_LUU_SK");
                    else if (b_nsd.ma_dvi == "150")
                        dbsql.P_GOIHAM(P_DL1, "CPN_GD_BP_LUU_150");
                    else if (b_nsd.ma_dvi == "330")
                        dbsql.P_GOIHAM(P_DL2, "CPN_GD_BP_LUU_330");
                    else if (b_nsd.ma_dvi == "920")
                        dbsql.P_GOIHAM(P_DL2, "CPN_GD_BP_LUU_920");
                    else if (b_nsd.ma_dvi == "710")
                        dbsql.P_GOIHAM(P_DL2, "CPN_GD_BP_LUU_710");
                    else if (b_nsd.ma_dvi == "650")
                        dbsql.P_GOIHAM(P_DL2, "CPN_GD_BP_LUU_650");
                    else if (b_nsd.ma_dvi == "200")
                        dbsql.P_GOIHAM(P_DL2, "CPN_GD_BP_LUU_200");
                    else dbsql.P_GOIHAM(P_DL1, "CPN_GD_BP_LUU");
                    // After a branch 650 save, each row whose ma_kh matches this code in upper
                    // case is reported to the tracking service with the current time. The reply is
                    // not checked, and an exception here reaches the catch below after the batch
                    // is already stored.
                    if (b_nsd.ma_dvi == "650")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
            
                            if (dt.Rows[i]["ma_kh"].ToString().ToUpper()== "SNAPPY")
                            {
                                string so_hieu = dt.Rows[i]["so_hieu"].ToString();
                                string so_id = dt.Rows[i]["so_id"].ToString();
                                string trang_thai1 = "Nhập văn phòng";
                                string ngay_ht = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                                string buu_cuc = "THN Hà nội";
                                string ketqua = P_LO_TRINH(so_hieu,trang_thai1, "2", ngay_ht, buu_cuc, so_id);
                            }
                        }
                    }
                    // The grid, the shared b_dt_sk table and b_so_id_ctu are reset only after a
                    // successful save. On any exception the rows stay on screen for another
                    // attempt.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    // lamlai
                    Cthuvien.se.b_dt_sk = null;
                    P_LKE();
                    b_so_id_ctu = "0";
                    button5.Focus();

                }
                catch (SqlException sqlEx)
                {
                    // Database errors and all other errors are shown the same way, each with its
                    // exception message.
                    MessageBox.Show("loi: " + sqlEx.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }


            }

        }
        /// <summary>
        /// Creates the web-service client and passes the six strings straight to its
        /// snappy_lo_trinh call, returning its reply unchanged.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor b_dich_vu = new Express.snappy.norrodor();
            string kq= b_dich_vu.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc,b_so_id);
            return kq;
        }

        /// <summary>
        /// Clicking gr_ctu calls CHUYEN_HANG with "0" for both arguments.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
    }
}
