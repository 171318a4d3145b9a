/*
 * Saves the shipment rows typed into grid gr_lke as one voucher. button2_Click checks the header
 * and rows, cleans up weights and codes, may price rows, and turns the rows plus the service-price
 * and package tables into XML. It then passes them to a stored procedure picked by the session
 * unit code. It uses form fields such as b_file_bstt, b_so_id_sdbs, b_so_id_ctu, b_vat, b_vat_dv
 * and b_tg, and the shared tables Cthuvien.se.dv_gt and Cthuvien.se.b_dt_sk. P_LO_TRINH sends one
 * bill's tracking status to an external client, and gr_ctu_Click calls CHUYEN_HANG.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using QuameFen;
using QuameFen.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinDataSource;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        /// <summary>
        /// Save handler for the voucher. Each validation failure shows a message and returns before
        /// anything is written. Only a successful database call clears the grid and reloads the
        /// list.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            // While the supplementary-info mode flag is 1, saving must go through the separate
            // BSTT save button, so this handler stops at once.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            // Any id shorter than 20 characters counts as "no voucher being amended" and becomes
            // "0". Later this drives the bill/partner check and the b_chk_sua flag sent to the
            // database.
            if (b_so_id_sdbs.Length < 20)
            {
                b_so_id_sdbs = "0";

            }
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string b_pp;

            // Posting mode: "D" means normal entry and "T" means the voucher is held ("Treo").
            // Only "D" runs the row checks and pricing below.
            b_pp = "D";
            if (trang_thai.Text == "Treo") b_pp = "T";

            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }

            DataTable dt;
            dt = grid2.Fdt_GRID_BANG(gr_lke);
            string b_bcuoc;

            // For unit 190, each row's customer code is replaced by the value P_HOI_MA_kh returns
            // for it before any other processing.
            if (se.ma_dvi == "190")
            {
                for (int vong = 0; vong < dt.Rows.Count; vong++)
                {
                    dt.Rows[vong]["ma_kh"] = P_HOI_MA_kh(dt.Rows[vong]["ma_kh"].ToString());
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int stt = 0;
                try
                {
                    // Every row needs an integer sequence number. The message shows the 1-based
                    // row position, so the first grid row is reported as 1.
                    stt = int.Parse(dt.Rows[i]["stt"].ToString());
                }
                catch
                {
                    MessageBox.Show(@"loi:sai số thứ tự, stt: " + (i + 1) + @":loi");
                    return;
                }
                // The chain strips thousands commas and trailing zero decimals, longest pattern
                // first. For example, "1,200.000" has its comma removed, matches only ".000", and
                // becomes "1200".
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                // The same clean-up applied to the actual weight column kluong.
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");

                // Every row is stamped with the sending-province text currently shown in tinh_gui.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;

                // Removes space characters from the extra-zone field, so a value typed with spaces
                // still matches in the surcharge lookup later.
                dt.Rows[i]["vung_sau"] = dt.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }

            // P_DON is called on the bill number column unless the chk_bill_td box is ticked.
            if (chk_bill_td.Checked == false)
            {
                bang.P_DON(ref dt, "so_hieu");
            }


            // Starts empty. If ma_bcuoc has no selection, SelectedValue.ToString() throws, the
            // empty catch below swallows it, and the rate table stays "".
            b_bcuoc = "";
            try
            {
                if (lenh.FQL_KTRA("khai_thac") != "C" )//khai thac chung khong lay bang cuoc
                {
                    b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    if (b_pp == "D")
                    {
                        bang.P_DON(ref dt, "bang_cuoc");
                    }

                    // Only for a new voucher in normal mode: every row's rate table must equal the
                    // selected one. The first mismatch activates that grid cell and aborts the
                    // save.
                    if (b_pp == "D" & b_so_id_sdbs == "0")
                    {
                        for (int ii = 0; ii < dt.Rows.Count; ii++)
                        {
                            if (dt.Rows[ii]["bang_cuoc"].ToString() != b_bcuoc)
                            {
                                MessageBox.Show(@"Bill " + dt.Rows[ii]["so_hieu"] + @" khác đối tác");
                                gr_lke.Rows[ii].Cells["so_hieu"].Activate();
                                return;
                            }

                            // A bad stt here only shows a message and the loop goes on. The
                            // earlier loop has already rejected such rows anyway.
                            try
                            {
                                int ktra = int.Parse(dt.Rows[ii]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show(@"Bill " + dt.Rows[ii]["so_hieu"] + @" Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Fallback rate-table names by company type or unit when no rate table was chosen, or
            // "0" was chosen.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty ==  "650")
            {
                if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "TUPHAT";
            }
            if (se.ma_dvi == "530")
            {
                if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "VIPTP";
            }
            if (se.ma_dvi == "630")
            {
                if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "ASEAN";
            }


            DataTable dt_kgia;
            dt_kgia = new DataTable();
            // If copying the shared service table fails, a table with one blank column and one
            // blank row is used. This keeps the XML serialisation below working.
            try
            {
                dt_kgia = Cthuvien.se.dv_gt.Copy();
            }
            catch
            {
                dt_kgia.Columns.Add();
                dt_kgia.Rows.Add();

            }

            try
            {
                // Rows from b_dt_dv_cd are appended to the service table when there are any.
                // Errors, such as the table not being set, are ignored.
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dt_kgia, b_dt_dv_cd);
            }
            catch
            {
            }
            bang.P_TENCOL_LOW(ref dt_kgia);
            // The table name becomes the XML element name the stored procedures receive as the
            // kgia argument.
            dt_kgia.TableName = "kgia";
            string kgia_xml;
            kgia_xml = bang.bang_xml(dt_kgia);

            DataTable dt_skien;
            dt_skien = new DataTable();
            try
            {
                // Package (so_kien) data comes from the shared Cthuvien.se.b_dt_sk, which is set
                // to null after a successful save. Falling into the catch then gives the blank
                // one-row table.
                dt_skien = Cthuvien.se.b_dt_sk.Copy();
            }
            catch
            {
                dt_skien.Columns.Add();
                dt_skien.Rows.Add();

            }

            try
            {
                bang.P_BO_HANG(ref dt_skien, "so_id", "");
            }
            catch
            {
            }
            bang.P_TENCOL_LOW(ref dt_skien);
            dt_skien.TableName = "so_kien";
            string so_kien_xml;
            so_kien_xml = bang.bang_xml(dt_skien);

            dt.TableName = "bp";
            // ma_tke is added here and set to "0" for every row in the loop below. The four
            // columns added next are dropped again before serialisation.
            dt.Columns.Add("ma_tke", typeof(string));

            bang.P_THEM_COL(ref dt, new[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
            string knoi = "";
            try
            {
                // An empty string is kept if the connection combo has no selection.
                knoi = this.knoi.SelectedValue.ToString();
            }
            catch
            {

            }
            // The listed unit codes get b_cuoc_qt_vnd "C" and every other unit gets "K". This flag
            // decides which way province codes are copied between tinh and ma_tinh below.
            if (se.ma_dvi != "680" & se.ma_dvi != "681" & se.ma_dvi != "682" & se.ma_dvi != "683" & se.ma_dvi != "684" & se.ma_dvi != "685" & se.ma_dvi != "686" & se.ma_dvi != "687" & se.ma_dvi != "688" & se.ma_dvi != "689" & se.ma_dvi != "690" & se.ma_dvi != "691" & se.ma_dvi != "270" & se.ma_dvi != "490" & se.ma_dvi != "491" & se.ma_dvi != "320" & se.ma_dvi != "940" & se.ma_dvi != "941" & se.ma_dvi != "410" & se.ma_dvi != "710" & se.ma_dvi != "720" & se.ma_dvi != "802" & se.ma_dvi != "803" & se.ma_dvi != "804" & se.ma_dvi != "310")
            {
                b_cuoc_qt_vnd = "K";
            }
            else
            {
                b_cuoc_qt_vnd = "C";
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // For "K" units, VND vouchers copy ma_tinh into tinh and USD vouchers copy tinh
                // into ma_tinh. For "C" units, domestic (TN) vouchers copy ma_tinh into tinh.
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }

                if (ma_nt.Text == "USD" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["ma_tinh"] = dt.Rows[i]["tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")//khai thac chung chuyen ma tinh vao truong tinh
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }

                dt.Rows[i]["ma_tke"] = "0";
            }
            bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");

            // ma_tinh is removed only after its value has been copied, so the database only ever
            // receives tinh.
            bang.P_BO_COT(ref dt, new[] { "ma_tinh" });

            bang.P_BO_COT(ref dt, new[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi"});
            // This check comes after all the row clean-up, so an empty grid is reported only here.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(@"Lỗi: Chưa có bưu phẩm");
                return;
            }

            int b_tl = 0;
            if (b_pp == "D")
            {
                try
                {
                    // ktra_th_bp may change dt. If it throws, the message is shown and b_tl stays
                    // 0, so the save later stops without calling the database.
                    b_tl = ktra_th_bp(ref dt);
                }
                catch (Exception k)
                {
                    MessageBox.Show(@"Lỗi:"+k.Message.ToString());
                }
                string p_tinhphi, p_tinhphicod;
                p_tinhphi = "K";
                p_tinhphicod = "K";
                // Two permission switches. ppnl_dv decides whether the fuel-type surcharge
                // percentage applies to the whole charge or only to the main charge. ppnl_cod is
                // then checked inside that branch.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") p_tinhphi = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") p_tinhphicod = "C";

                
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows with no rate table of their own take the voucher-level one, including
                    // the fallback names set above.
                    if (dt.Rows[i]["bang_cuoc"].ToString() == "" || dt.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        dt.Rows[i]["bang_cuoc"] = b_bcuoc;
                    }

                    // Per-row pricing runs only for unit 200 and rows whose ma_tke is not "0".
                    if (se.ma_dvi == "200" & dt.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        string b_ma_kh, b_loai_bp, b_kl, b_tinh_gui, b_tinh;
                        DataTable dt_cuoc;
                        string b_vung_sau;
                        int b_ngay, b_huyen, b_trong_tinh;
                        b_ma_kh = dt.Rows[i]["ma_kh"].ToString();
                        b_loai_bp = dt.Rows[i]["loai_bp"].ToString();
                        if(b_loai_bp == "")
                        {
                            MessageBox.Show(@"Lỗi: bưu phẩm " +  dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                            return;
                        }
                        b_huyen = int.Parse(dt.Rows[i]["huyen"].ToString());
                        b_vung_sau =dt.Rows[i]["vung_sau"].ToString();
                        if (b_vung_sau == "0") b_vung_sau = "";
                        b_kl = dt.Rows[i]["kluong"].ToString();
                        b_tinh_gui = tinh_gui.Text;

                        b_trong_tinh = 0;
                        string b_chk_trong_tinh;
                        b_chk_trong_tinh = "K";
                        // A destination code exactly two characters long is treated as
                        // in-province, so P_CUOC_CHINH gets 1 instead of 0.
                        if (dt.Rows[i]["tinh"].ToString().Length == 2) b_chk_trong_tinh = "C";
                        if (b_chk_trong_tinh == "C") b_trong_tinh = 1;

                        b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                        string b_bang_cuoc;
                        b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                        b_tinh = dt.Rows[i]["tinh"].ToString().Trim();
                        dt_cuoc = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kl,
                                                  b_tinh, b_huyen, b_trong_tinh, b_tinh_gui, b_ngay);
                        // Column 0 of the first result row is the main charge. "0" means no rate
                        // is defined, and the whole save is aborted.
                        if (dt_cuoc.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show(@"Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString() + @" chưa khai báo cước");
                            return;
                        }
                        dt.Rows[i]["cuoc_chinh"] = dt_cuoc.Rows[0][0].ToString();
                        dt.Rows[i]["cuoc_hx"] = dt_cuoc.Rows[0][4].ToString();
                        // Column 2 of the rate result is the surcharge percentage. It is stored in
                        // the form field b_phu_phi and used in the calculations below.
                        b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());
                        string b_vung;
                        b_vung = tinh_gui.Text;

                        if (b_vung_sau != "" & b_vung_sau != "0")
                        {
                            int bsx = 0;
                            try
                            {
                                bsx = chuyen_int(b_vung_sau);
                            }
                            catch
                            {
                            }
                            // The digit count decides how the extra-zone value is read. For
                            // example, "15000" has 5 digits and is positive, so it is taken
                            // directly as the extra charge and vung_sau is reset to "0". "12", or
                            // text that fails to parse (giving 0), is looked up through P_CUOC_DV.
                            int so_dai = bsx.ToString().Length;
                            DataTable dt_tmp;
                            if (so_dai > 2)
                            {
                                if (bsx > 0)
                                {
                                    dt.Rows[i]["cuoc_bs"] = bsx;
                                    dt.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    dt_tmp = P_CUOC_DV(2, b_ma_kh, b_bang_cuoc, b_vung_sau, b_kl,
                                                  b_tinh, b_huyen, b_trong_tinh, "0", "0", b_vung, b_ngay);
                                    if (dt_tmp.Rows.Count > 0)
                                    {
                                        // A one-column result from P_CUOC_DV is an error table.
                                        // Its loi message is shown and the save stops.
                                        if (dt_tmp.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt_tmp.Rows[0]["loi"].ToString());
                                            return;
                                        }

                                        dt.Rows[i]["cuoc_bs"] = dt_tmp.Rows[0][0].ToString();
                                        dt.Rows[i]["cuoc_phat_bs"] = dt_tmp.Rows[0][1].ToString();
                                    }
                                }
                            }
                            else
                            {
                                dt_tmp = P_CUOC_DV(2, b_ma_kh, b_bang_cuoc, b_vung_sau, b_kl,
                                                 b_tinh, b_huyen, b_trong_tinh, "0", "0", b_vung, b_ngay);

                                if (dt_tmp.Rows.Count > 0)
                                {
                                    if (dt_tmp.Columns.Count == 1)
                                    {
                                        MessageBox.Show(dt_tmp.Rows[0]["loi"].ToString());
                                        return;
                                    }
                                    dt.Rows[i]["cuoc_bs"] = dt_tmp.Rows[0][0].ToString();
                                    dt.Rows[i]["cuoc_phat_bs"] = dt_tmp.Rows[0][1].ToString();
                                }
                            }
                        }

                        // Any COD value other than "0" must parse as an integer. The bill number
                        // is then reused as both the COD and the invoice number, and the COD
                        // amount becomes the invoice amount.
                        if (dt.Rows[i]["cod"].ToString() != "0")
                        {
                            int cod = 0;
                            string so_hieu = dt.Rows[i]["so_hieu"].ToString();
                            try
                            {
                                cod = int.Parse(dt.Rows[i]["cod"].ToString());

                            }
                            catch (Exception)
                            {
                                MessageBox.Show(@"loi:tien cod dong " + i + @":loi");
                                return;
                            }

                            dt.Rows[i]["so_cod"] = so_hieu;
                            dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                            dt.Rows[i]["so_hd"] = so_hieu;

                            DataTable dt_phi_bphat, dt_phi_hoa_don_cod;
                            dt_phi_bphat = new DataTable();
                            dt_phi_hoa_don_cod = new DataTable();
                            if (cod > 0)
                            {
                                object[] goi1 = { b_ma_kh, cod, b_tinh, b_huyen, 0 };
                                    // CPN_MA_COD_CT returns the collection fee (thu_ho) and the
                                    // transfer fee (chuyen_tien). Both are recorded and added onto
                                    // cuoc_bs. Any failure in this block is ignored, so the row
                                    // keeps its charges unchanged.
                                    dt_phi_bphat = dbsql.Fdt_LKE(goi1, "CPN_MA_COD_CT");
                                try
                                {
                                    dt.Rows[i]["cuoc_cod"] = chuyen_int(dt_phi_bphat.Rows[0]["thu_ho"].ToString());
                                    dt.Rows[i]["cuoc_ct"] =  dt_phi_bphat.Rows[0]["chuyen_tien"].ToString();
                                    dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_phi_bphat.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_phi_bphat.Rows[0]["chuyen_tien"].ToString());

                                    string b_goc_cod_chv;
                                    // The " Thu <amount>; " note is put in front of ghi_chu only
                                    // if it is not already there, so saving the same rows again
                                    // does not repeat it.
                                    b_goc_cod_chv = (" Thu " + chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(), -1) + "; ");
                                    if (!dt.Rows[i]["ghi_chu"].ToString().Contains(b_goc_cod_chv))
                                    {
                                        dt.Rows[i]["ghi_chu"] = (b_goc_cod_chv + " " + dt.Rows[i]["ghi_chu"].ToString()).ToString();
                                    }


                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        double b_tong_p1;
                        double b_p1, b_p2, b_tong_p2;

                        // Worked VND example with b_vat>0, b_vat_dv=0, ppnl_dv off and a 10%
                        // surcharge. Main charge 100000 and extra charge 11000 give p1=10000,
                        // VAT=11000+1000=12000, and revenue=100000+10000+10000+12000=132000.
                        b_tong_p1 = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                        b_tong_p2 = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                        dt.Rows[i]["tong_cuoc"] = (b_tong_p2 + b_tong_p1).ToString();
                        b_p1 = 0;
                        b_p2 = 0;

                        double b_p_phi_tong = 0;
                        b_p_phi_tong = b_tong_p1 + b_tong_p2;
                        double b_cuoccod;
                        b_cuoccod = 0;
                        if (p_tinhphi == "C")
                        {
                            if (p_tinhphicod == "C")
                                b_p1 = Math.Round(b_p_phi_tong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            else
                                b_p1 = Math.Round((b_p_phi_tong - b_cuoccod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            b_p1 = Math.Round(b_tong_p1 * (double)b_phu_phi / 100);

                        // For VND, the VAT is rounded to whole units. Extra charges are treated as
                        // already including 10% VAT (divided by 11) unless b_vat_dv is set.
                        double b_t = 0;
                        if (ma_nt.Text == "VND")
                        {
                            if (b_vat > 0)
                            {
                                if (b_vat_dv == 0)
                                    b_t = Math.Round((b_tong_p1 + b_p1) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_tong_p2 / 11, 0, MidpointRounding.AwayFromZero);
                                else
                                    b_t = Math.Round((b_p_phi_tong + b_p1) / 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_t = Math.Round((b_p_phi_tong + b_p1) / 11, 0, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // Non-VND amounts keep decimals: the surcharge is rounded to 2 places
                            // and the VAT to 4 or 2 places.
                            b_p1 = Math.Round(b_p_phi_tong * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                            if (b_vat > 0)
                            {
                                b_t = Math.Round((b_p_phi_tong + b_p1) / 10, 4, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_t = Math.Round((b_p_phi_tong + b_p1) / 11, 2, MidpointRounding.AwayFromZero);
                            }
                        }

                        b_p2 = b_p_phi_tong + b_p1;

                        // With b_vat_dv set, the VAT is simply added on top. Otherwise the VAT
                        // share is taken out of the extra charge (x/11*10) and the full VAT is
                        // added back.
                        if (b_vat > 0)
                        {
                            if (b_vat_dv > 0)
                                b_p2 = b_p2 + b_t;
                            else
                                b_p2 = b_tong_p1 + Math.Round((b_tong_p2 / 11 * 10), 0, MidpointRounding.AwayFromZero) + b_p1 + b_t;
                        }



                        // When the VAT box is unticked, the VAT is zeroed and revenue is charge
                        // plus surcharge. If b_vat is 0, the amounts are first divided by 1.1. For
                        // example, 110000 becomes 100000.
                        if (chk_vat.Checked == false)
                        {
                            if (b_vat == 0)
                            {
                                b_tong_p1 = Math.Round(b_tong_p1 / 1.1, 0, MidpointRounding.AwayFromZero);
                                b_tong_p2 = Math.Round(b_tong_p2 / 1.1, 0, MidpointRounding.AwayFromZero);
                                b_p_phi_tong = b_tong_p1 + b_tong_p2;
                                b_p1 = Math.Round(b_p1 / 1.1, 0, MidpointRounding.AwayFromZero);

                            }
                            b_t = 0;
                            b_p2 = b_p_phi_tong + b_p1;
                        }

                        dt.Rows[i]["tong_cuoc"] = b_p_phi_tong + b_p1;
                        dt.Rows[i]["p_phi"] = b_p1;
                        dt.Rows[i]["vat"] = b_t;
                        dt.Rows[i]["dthu"] = b_p2;
                        if (ma_nt.Text == "USD")
                        {
                            // USD revenue is converted into the dthu_qd column with the rate b_tg
                            // and rounded to a whole number.
                            dt.Rows[i]["dthu_qd"] = Math.Round(b_p2 * b_tg, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            dt.Rows[i]["dthu_qd"] = b_p2;
                        }
                        dt.Rows[i]["ch_ct"] = "1";

                        // Blank charge cells are set to "0" so the serialised XML carries numbers
                        // in those columns.
                        if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                        if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                        if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";
                    }
                }
            }
            else if (b_pp == "T")
            {
                // Held vouchers skip checking and pricing. Every blank cell becomes "0", and each
                // row gets the session unit and the voucher rate table.
                b_tl = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString() == "")
                            dt.Rows[i][j] = "0";
                    }

                    dt.Rows[i]["ma_dvi"] = se.ma_dvi;
                    dt.Rows[i]["bang_cuoc"] = b_bcuoc;
                }
            }

            // 0 here means ktra_th_bp returned 0 or threw. In either case nothing is sent to the
            // database.
            if (b_tl == 0) return;
            string b_tg_ld = "K";
            if (chk_ngay.Checked & chk_ngay.Visible == true) b_tg_ld = "C";
            string ma_ct;
            ma_ct = bang.bang_xml(dt);
            // Removes the escaped control character 0x1F from the XML before it is sent.
            ma_ct = ma_ct.Replace("&#x1F;", "");
            int b_ngay_ct = 0;
            // Dates with slashes use their first 10 characters. Otherwise the text is read as
            // ddMMyyyy digits and rearranged into a yyyyMMdd integer.
            if (this.ngay_nh.Text.Contains("/"))
                b_ngay_ct = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                b_ngay_ct =
                    int.Parse(this.ngay_nh.Text.Substring(4, 4) + this.ngay_nh.Text.Substring(2, 2) +
                              this.ngay_nh.Text.Substring(0, 2));
            }

            int b_so_tui = 0;
            try
            {
                // A missing or non-numeric bag number is sent as 0.
                b_so_tui = int.Parse(this.tui_so.Text);
            }
            catch
            {
            }
            string b_ma_nt;
            b_ma_nt = ma_nt.Text;

          string  b_chk_sua;

            b_chk_sua = "0";
            // "1" tells the procedure that an existing voucher is being amended. This happens only
            // when a full-length b_so_id_sdbs was present.
            if (b_so_id_sdbs != "0") b_chk_sua = "1";
            // Four argument layouts for the stored procedures. objmang2 adds the package XML,
            // objmang1 adds the load-time flag, and objmang3 adds both. Each procedure must
            // receive the layout it expects.
            Object[] objmang ={
                                 ma_ct ,kgia_xml,b_ngay_ct,ten_ctu.Text,b_so_id_ctu,b_so_tui,b_ma_nt,b_pp,b_chk_sua,knoi,gio_nh.Text
                             };
            Object[] objmang2 =
                            {
                                ma_ct,kgia_xml,so_kien_xml,b_ngay_ct,ten_ctu.Text,b_so_id_ctu,b_so_tui,b_ma_nt,
                                            b_pp,b_chk_sua,knoi,gio_nh.Text
                                   
                            };

            Object[] objmang1 ={ma_ct ,kgia_xml,b_ngay_ct,ten_ctu.Text,b_so_id_ctu,b_so_tui,b_ma_nt,
                                    b_pp,b_chk_sua,knoi,gio_nh.Text,b_tg_ld};
            Object[] objmang3 =
                {
                    ma_ct,kgia_xml,so_kien_xml,b_ngay_ct,ten_ctu.Text,b_so_id_ctu,b_so_tui,b_ma_nt,
                            b_pp,b_chk_sua,knoi,gio_nh.Text,b_tg_ld
                     
                };
            try
            {
                // Stored procedure chosen by session unit code. Any unit not listed uses
                // CPN_GD_BP_LUU_CUNG_NGAY with objmang1.
                if (se.ma_dvi == "210" || se.ma_dvi == "802" || se.ma_dvi == "803" || se.ma_dvi == "804")
                {
                    dbsql.P_GOIHAM(objmang3, "CPN_GD_BP_LUU_210_1");
                }
                else if (se.ma_dvi == "540" ||  se.ma_dvi == "682" || se.ma_dvi == "450" ||
                        se.ma_dvi == "631" || se.ma_dvi == "620")
                    {
                    dbsql.P_GOIHAM(objmang2, "CPN_GD_BP_LUU_SK");
                }
                else if (se.ma_dvi == "150")
                {
                    dbsql.P_GOIHAM(objmang, "CPN_GD_BP_LUU_150");
                }
                else if (se.ma_dvi == "330")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_330");

                }
                else if (se.ma_dvi == "920")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_920");

                }
                else if (se.ma_dvi == "710")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_710");

                }
                else if (se.ma_dvi == "650")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_650");
                }
                else if (se.ma_dvi == "200")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_200");

                }
                else if (se.ma_dvi == "430")
                {
                    dbsql.P_GOIHAM(objmang3, "CPN_GD_BP_LUU_430");
                }
                else
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_CUNG_NGAY");


                // After a successful save for unit 650, each row whose customer code is SNAPPY in
                // any letter case gets its tracking status sent through P_LO_TRINH.
                if (se.ma_dvi == "650")
                {
                    for (int ik = 0; ik < dt.Rows.Count; ik++)
                    {
                        if (dt.Rows[ik]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                        {
                            string b_so_bill = dt.Rows[ik]["so_hieu"].ToString();
                            string b_so_id = dt.Rows[ik]["so_id"].ToString();

                            string b_trang_thai = "Nhập văn phòng";

                            //ngay gio hien tai
                            string b_ngay_ht = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            string b_buu_cuc = "THN Hà nội";
                            string b_stt = "2";

                            string kq = P_LO_TRINH(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);

                        }
                    }

                }


                // Reached only when the save succeeded. The grid and the shared package table are
                // cleared so the next voucher starts empty, and the list is reloaded. b_so_id_ctu
                // is reset to "0" for the next voucher.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                Cthuvien.se.b_dt_sk = null;

                P_LKE();
                b_so_id_ctu = "0";
                button5.Focus();


            }
            catch (SqlException k)
            {
                MessageBox.Show(@"loi: " + k.Message);
            }
            catch (System.Exception k)
            {
                MessageBox.Show(@"loi: " + k.Message);
            }



        }

        /// <summary>
        /// Creates a new norrodor client for each call and returns whatever string snappy_lo_trinh
        /// returns for the bill, status, step, time, post office and id.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill,string b_trang_thai,string b_stt,string b_ngay_ht,string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor vt = new Express.snappy.norrodor();
            string b_return = vt.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc,b_so_id);
            return b_return;
        }

        /// <summary>
        /// Clicking the voucher grid calls CHUYEN_HANG with "0" for both arguments.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }


    }
}
