/*
 * Turns the rows of a waybill grid into one batch that is saved through a stored procedure. The
 * save button reads the grid into a DataTable, normalises stt, weights and zone codes, and fills
 * in the rate table. In direct mode it can also price each parcel through P_CUOC_CHINH, P_CUOC_DV
 * and CPN_MA_COD_CT, adding fuel surcharge, VAT and revenue. The rows and the session's price and
 * piece tables are serialised to XML and sent to a procedure chosen by the user's branch code.
 * After a successful save it can push a tracking step through P_LO_TRINH, then clears the grid and
 * resets b_so_id_ctu so that the next save starts a new document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        #region BẤM NÚT LƯU

        private void button2_Click(object sender, EventArgs e)
        {
            // When b_file_bstt is 1, saving is blocked here and the user is sent to the separate
            // BSTT save button.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }

            if (b_so_id_sdbs != "0" && (trang_thai.Text != "Treo"))
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }
            // Only an id of 20 or more characters counts as an edit. Anything shorter is reset to
            // "0", which later makes loai_sua "0" and turns on the same-partner check.
            if (b_so_id_sdbs.Length < 20) b_so_id_sdbs = "0";
            se.se_nsd tt = se.Fse_KTRA();
            // loai_ghi is "D" for a direct save and "T" when the status box reads "Treo". "T"
            // skips pricing and the duplicate check further down.
            string loai_ghi = "D";
            if (trang_thai.Text == "Treo") loai_ghi = "T";

            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }

            // From here on the code works on this DataTable copy of the grid, not on the grid
            // rows.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);

            // For branch 190 each customer code is replaced by whatever P_HOI_MA_kh returns for
            // it, before any other checks run.
            if (tt.ma_dvi == "190")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ma_kh"] = P_HOI_MA_kh(dt.Rows[i]["ma_kh"].ToString());
                }
            }
            //chuẩn hóa giá trị đầu vào
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A non-numeric stt stops the whole save. The message gives the 1-based row
                // number, so the first row is reported as 1.
                int ii = 0;
                try { ii = int.Parse(dt.Rows[i]["stt"].ToString()); }
                catch { MessageBox.Show("loi:sai số thứ tự, stt: " + (i + 1).ToString() + ":loi"); return; }
                // Strips thousands separators and trailing zero decimals, longest suffix first.
                // For example, "1,250.000000" becomes "1250" on this line and the later Replace
                // calls find nothing to change.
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

                // Every row is stamped with the sending province shown in tinh_gui.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                }
                dt.Rows[i]["vung_sau"] = dt.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }

            if (!(chk_bill_td.Checked))
                bang.P_DON(ref dt, "so_hieu");
            //chuẩn hóa từng nghiệp vụ 
            string bc_id = "";
            // Any exception in this block, including a null SelectedValue, is swallowed. bc_id
            // then stays "" and the branch defaults below fill it in.
            try
            {
                // The rate table comes from the combo box only when the khai_thac check does not
                // return "C".
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    bc_id = ma_bcuoc.SelectedValue.ToString();
                    if (loai_ghi == "D")
                    {
                        bang.P_DON(ref dt, "bang_cuoc");
                    }
                    // This check only applies to a new direct save (not an edit). Every row's rate
                    // table must equal the selected one. At the first mismatch the matching grid
                    // row's so_hieu cell is activated and the save is abandoned.
                    if (loai_ghi == "D" & b_so_id_sdbs=="0")
                    {
                        //kiểm tra nếu cùng đối tác mới bỏ stt
                        for (int c = 0; c < dt.Rows.Count; c++)
                        {
                            if (dt.Rows[c]["bang_cuoc"].ToString() != bc_id)
                            {
                                MessageBox.Show("Bill " + dt.Rows[c]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[c].Cells["so_hieu"].Activate();
                                return;
                            }
                            // Here an unparseable stt only shows a message and the loop carries
                            // on; the earlier loop already aborts on the same condition.
                            try
                            {
                                int ii = int.Parse(dt.Rows[c]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + dt.Rows[c]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch { }
            #region chuẩn hóa theo quy định từng công ty
            // When no rate table was chosen, a fixed default is used per company type (b_kieu_cty)
            // or per branch (530, 630).
            if ((b_kieu_cty=="740" || b_kieu_cty == "200" || b_kieu_cty == "650") & (bc_id == "" || bc_id == "0")) bc_id = "TUPHAT";
            if (tt.ma_dvi == "530" & (bc_id == "" || bc_id == "0")) bc_id = "VIPTP";
            if (tt.ma_dvi == "630" & (bc_id == "" || bc_id == "0")) bc_id = "ASEAN";
            #endregion
            //gán giá trị chung
            #region
            DataTable dt_dv_gt = new DataTable();

            // If the session price table cannot be copied, a one-column, one-row table stands in,
            // so bang_xml still has a table to serialise.
            try { dt_dv_gt = se.dv_gt.Copy(); }
            catch { dt_dv_gt.Columns.Add(); dt_dv_gt.Rows.Add(); }
            try
            {
                // Rows from b_dt_dv_cd are appended to the session price table when present. A
                // failure here is ignored, so the save goes on with the copied table alone.
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dt_dv_gt, b_dt_dv_cd);
            }
            catch { }
            bang.P_TENCOL_LOW(ref dt_dv_gt);
            // The table names kgia, so_kien and bp become the element names in the XML passed to
            // the stored procedure.
            dt_dv_gt.TableName = "kgia";
            string gt_xml = bang.bang_xml(dt_dv_gt);

            DataTable g_sk = new DataTable();

            // The piece table is built the same way as the price table, from se.b_dt_sk. It is
            // also cleared after a successful save.
            try { g_sk = se.b_dt_sk.Copy(); }
            catch { g_sk.Columns.Add(); g_sk.Rows.Add(); }
            try
            {
                bang.P_BO_HANG(ref g_sk, "so_id", "");
            }
            catch { }
            bang.P_TENCOL_LOW(ref g_sk);
            g_sk.TableName = "so_kien";
            string gsk_xml = bang.bang_xml(g_sk);
            #endregion
            //gán giá trị theo bưu phẩm đang lưu
            #region gán giá trị theo bưu phẩm đang lưu
            string ma_nsd = "";
            try { ma_nsd = dt.Rows[0]["nsd"].ToString().Trim(); }
            catch { }


            dt.TableName = "bp";
            // ma_tke is added here and set to "0" on every row by the loop below.
            dt.Columns.Add("ma_tke", Type.GetType("System.String"));
            bang.P_THEM_COL(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

            string bt_knoi = "";
            try { bt_knoi = knoi.SelectedValue.ToString(); }
            catch { }




            // b_cuoc_qt_vnd is "C" for the branch codes listed here and "K" for every other
            // branch. It decides which of tinh and ma_tinh is copied into the other below.
            if (tt.ma_dvi != "680" & tt.ma_dvi != "681" & tt.ma_dvi != "682" & tt.ma_dvi != "683" & tt.ma_dvi != "684" & tt.ma_dvi != "685" & tt.ma_dvi != "686" & tt.ma_dvi != "687" & tt.ma_dvi != "688" & tt.ma_dvi != "689" & tt.ma_dvi != "690" & tt.ma_dvi != "691" & tt.ma_dvi != "270" & tt.ma_dvi != "490" & tt.ma_dvi != "491" & tt.ma_dvi != "320" & tt.ma_dvi != "940" & tt.ma_dvi != "941" & tt.ma_dvi != "410" & tt.ma_dvi != "710" & tt.ma_dvi != "720" & tt.ma_dvi != "802" & tt.ma_dvi != "803" & tt.ma_dvi != "804" & tt.ma_dvi != "310")
            {
                b_cuoc_qt_vnd = "K";
            }
            else
            {
                b_cuoc_qt_vnd = "C";
            }

            // tinh and ma_tinh must be reconciled before ma_tinh is dropped a few lines down. The
            // direction of the copy depends on the currency and on the TN/international box.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }
                if (ma_nt.Text == "USD" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["ma_tinh"] = dt.Rows[i]["tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }
                dt.Rows[i]["ma_tke"] = "0";
            }
            //đổi vị trí của cột kluong và vung_sau do dt_gia yêu cầu trường kluong phải ở vị trí 9 và trường vung_sau ở vị trí 10
            bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");
            // The helper columns are removed after use so the table's column layout matches what
            // the save procedure reads by position.
            bang.P_BO_COT(ref dt, new string[] { "ma_tinh" });
            bang.P_BO_COT(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac","ma_dv","knoi" });
            #endregion

            //lưu lại theo nghiệp vụ và loại chứng từ
            #region Lưu theo nghiệp vụ và loại chứng từ
            if (dt.Rows.Count == 0) { MessageBox.Show("Lỗi: Chưa có bưu phẩm"); return; }

            int kiemtra = 0;

            // In direct mode ktra_th_bp decides whether saving goes on. If it throws, the message
            // is shown and kiemtra stays 0, so the save stops at the kiemtra check below.
            if (loai_ghi == "D")
            {
                //kiểm tra đã ghi chưa
                try
                { kiemtra = ktra_th_bp(ref dt); }
                catch (Exception ex1) { MessageBox.Show("Lỗi:" + ex1.Message); }

                #region gán cước tự động
                // These two flags decide the fuel surcharge base. With ppnl_dv it is applied to
                // the whole charge instead of only the main charge.
                string loai_ppnl_dv = "K", loai_ppnl_cod = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    loai_ppnl_dv = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    loai_ppnl_cod = "C";

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows with a blank or "0" rate table take the batch-level bc_id.
                    if (dt.Rows[i]["bang_cuoc"].ToString() == "" || dt.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        dt.Rows[i]["bang_cuoc"] = bc_id;
                    }

                    //gán cước cho khách buôn
                    if (tt.ma_dvi == "200" & dt.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        //gán giá trị ban đầu
                        string ma_kh = dt.Rows[i]["ma_kh"].ToString();
                        string lbp = dt.Rows[i]["loai_bp"].ToString();
                        if (lbp == "") { MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["stt"].ToString()+ " chưa khai loại bp"); return; }
                        int ma_t = int.Parse(dt.Rows[i]["huyen"].ToString());
                        string vung_s = dt.Rows[i]["vung_sau"].ToString();if (vung_s == "0") vung_s = "";
                        string kluong = dt.Rows[i]["kluong"].ToString();
                        string ma_tg = tinh_gui.Text;
                        int qt = 0;

                        string tnqt_cpn = "K";
                        // A two-character destination code marks the parcel as international, and
                        // qt is then passed as 1 to the rate lookups.
                        if (dt.Rows[i]["tinh"].ToString().Length == 2) tnqt_cpn = "C";
                        if (tnqt_cpn == "C") qt = 1;

                        int ngaynh1 = chuyen.CNG_SO(ngay_nh.Text);
                        //chạy thủ tục lấy cước chính
                        string t_ma_bc = ma_bcuoc.SelectedValue.ToString();
                        string trinh_de = dt.Rows[i]["tinh"].ToString().Trim();
                        
                        // From the returned table, column 0 is used as the main charge, column 4
                        // as cuoc_hx, and column 2 as the surcharge percentage kept in b_phu_phi.
                        DataTable k = P_CUOC_CHINH(1, ma_kh, t_ma_bc, lbp, kluong, trinh_de, ma_t, qt, ma_tg, ngaynh1);
                        if (dt.Rows[0][0].ToString() == "0") { MessageBox.Show("Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString()+ " chưa khai báo cước"); return; }
                        dt.Rows[i]["cuoc_chinh"] = k.Rows[0][0].ToString();
                        dt.Rows[i]["cuoc_hx"] = k.Rows[0][4].ToString();
                        b_phu_phi = chuyen.OBJ_N(k.Rows[0][2].ToString());

                        //lấy cước phụ
                        string ma_tg_bs = tinh_gui.Text;
                        // The extra-zone field is read as a number. With more than two digits and
                        // a positive value, it is taken as the extra charge itself. For example,
                        // "15000" sets cuoc_bs to 15000 and clears vung_sau to "0". Shorter values
                        // such as "5" are priced through P_CUOC_DV.
                        if (vung_s != "" & vung_s != "0")
                        {
                            int so_vung_bs = 0;
                            try
                            {
                                // If chuyen_int throws, so_vung_bs stays 0. That is one digit
                                // long, so the zone is sent to the P_CUOC_DV lookup.
                                so_vung_bs = chuyen_int(vung_s);
                            }
                            catch { }
                            int so_chu_so_vung_bs = so_vung_bs.ToString().Length;
                            if (so_chu_so_vung_bs > 2)
                            {
                                if (so_vung_bs > 0)
                                {
                                    dt.Rows[i]["cuoc_bs"] = so_vung_bs; dt.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    DataTable k_bs = P_CUOC_DV(2, ma_kh, t_ma_bc, vung_s, kluong, trinh_de, ma_t, qt, "0", "0", ma_tg_bs, ngaynh1);
                                    if (k_bs.Rows.Count > 0)
                                    {
                                        // A single-column result from P_CUOC_DV is read as an
                                        // error row: its loi text is shown and the save is
                                        // abandoned.
                                        if (k_bs.Columns.Count == 1) { MessageBox.Show(k_bs.Rows[0]["loi"].ToString()); return; }
                                        dt.Rows[i]["cuoc_bs"] = k_bs.Rows[0][0].ToString();
                                        dt.Rows[i]["cuoc_phat_bs"] = k_bs.Rows[0][1].ToString();
                                    }
                                }
                            }
                            else
                            {
                                DataTable k_bs = P_CUOC_DV(2, ma_kh, t_ma_bc, vung_s, kluong, trinh_de, ma_t, qt, "0", "0", ma_tg_bs, ngaynh1);
                                if (k_bs.Rows.Count > 0)
                                {
                                    if (k_bs.Columns.Count == 1) { MessageBox.Show(k_bs.Rows[0]["loi"].ToString()); return; }
                                    dt.Rows[i]["cuoc_bs"] = k_bs.Rows[0][0].ToString();
                                    dt.Rows[i]["cuoc_phat_bs"] = k_bs.Rows[0][1].ToString();
                                }
                            }
                        }
                        //lấy cước COD
                        if (dt.Rows[i]["cod"].ToString() != "0")
                        {
                            int c_cod_cpn = 0;
                            string so_hd = dt.Rows[i]["so_hieu"].ToString();
                            try
                            {
                                // The COD amount must parse as an int. The error message shows the
                                // 0-based row index i, not stt.
                                c_cod_cpn = int.Parse(dt.Rows[i]["cod"].ToString());
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                return;
                            }
                            // The waybill number is reused as both the COD reference and the
                            // invoice number, and the COD amount is copied into tien_hd.
                            dt.Rows[i]["so_cod"] = so_hd;
                            dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();

                            dt.Rows[i]["so_hd"] = so_hd;
                            DataTable cpn_gd_cod = new DataTable(), k_cod = new DataTable();
                            if (c_cod_cpn > 0)
                            {
                                object[] c = { ma_kh, c_cod_cpn, trinh_de, ma_t, 0 };
                                // The COD collection and money-transfer fees are looked up and
                                // both added onto cuoc_bs. For example, cuoc_bs 10000 with thu_ho
                                // 5000 and chuyen_tien 3000 gives 18000.
                                k_cod = dbsql.Fdt_LKE(c, "CPN_MA_COD_CT");
                                try
                                {
                                    dt.Rows[i]["cuoc_cod"] = chuyen_int(k_cod.Rows[0]["thu_ho"].ToString());
                                    dt.Rows[i]["cuoc_ct"] = k_cod.Rows[0]["chuyen_tien"].ToString();
                                    dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(k_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(k_cod.Rows[0]["chuyen_tien"].ToString());
                                    string tt_cod = " Thu " + chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                    // The "Thu ..." note is prefixed only if the same text is not
                                    // already in ghi_chu, so pricing a row again does not repeat
                                    // it.
                                    if (!dt.Rows[i]["ghi_chu"].ToString().Contains(tt_cod))
                                    {
                                        dt.Rows[i]["ghi_chu"] = tt_cod + " " + dt.Rows[i]["ghi_chu"].ToString();
                                    }
                                }
                                catch (Exception ex) { }
                            }
                        }
                        double c_chinh_sl = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                        double c_bs_sl = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                        dt.Rows[i]["tong_cuoc"] = (c_bs_sl + c_chinh_sl).ToString();

                        double dn_cvat = 0, dn_vat = 0, dn_cvat_cd = 0;
                        double tong_cuoc = c_chinh_sl + c_bs_sl;
                        double phu_phi_vnd = 0;
                        // b_phu_phi is a percentage. For example, 100000 total at 20 gives a 20000
                        // surcharge, rounded to whole units away from zero.
                        if (loai_ppnl_dv == "C")
                        {
                            if (loai_ppnl_cod == "C")
                                phu_phi_vnd = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            else
                                phu_phi_vnd = Math.Round(((tong_cuoc - dn_cvat_cd) * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            phu_phi_vnd = Math.Round(c_chinh_sl * b_phu_phi / 100);

                        // In VND with VAT on and b_vat_dv 0, main charge plus surcharge gets 10%
                        // added, while the extra charge is treated as already including VAT. For
                        // example, 100000 main, 20000 surcharge and 11000 extra give 12000 + 1000
                        // = 13000. With b_vat 0 the whole amount is treated as VAT-inclusive and
                        // divided by 11.
                        if (ma_nt.Text == "VND")
                        {
                            if (b_vat > 0)
                            {
                                if (b_vat_dv == 0)
                                    dn_vat = Math.Round((c_chinh_sl + phu_phi_vnd) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round((c_bs_sl) / 11, 0, MidpointRounding.AwayFromZero);
                                else
                                    dn_vat = Math.Round((tong_cuoc + phu_phi_vnd) / 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dn_vat = Math.Round((tong_cuoc + phu_phi_vnd) / 11, 0, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // In other currencies the surcharge keeps 2 decimals and VAT 4 or 2
                            // decimals, instead of whole units.
                            phu_phi_vnd = Math.Round(tong_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                            if (b_vat > 0)
                            {
                                dn_vat = Math.Round((tong_cuoc + phu_phi_vnd) / 10, 4, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dn_vat = Math.Round((tong_cuoc + phu_phi_vnd) / 11, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        double dn_doanh_thu = tong_cuoc + phu_phi_vnd;
                        // Revenue adds VAT on top. When b_vat_dv is 0, the VAT-inclusive extra
                        // charge is first reduced to its net part. Continuing the example above:
                        // 100000 + 10000 + 20000 + 13000 = 143000.
                        if (b_vat > 0)
                        {
                            if (b_vat_dv > 0)
                                dn_doanh_thu = dn_doanh_thu + dn_vat;
                            else
                                dn_doanh_thu = c_chinh_sl + Math.Round(c_bs_sl / 11 * 10, 0, MidpointRounding.AwayFromZero) + phu_phi_vnd + dn_vat;
                        }

                        // With the VAT box unticked, VAT is zeroed. If b_vat is 0, the charges are
                        // also taken as VAT-inclusive and divided by 1.1, for example 110000
                        // becomes 100000.
                        if (chk_vat.Checked == false)
                        {
                            if (b_vat == 0)
                            {
                                c_chinh_sl = Math.Round(c_chinh_sl / 1.1, 0, MidpointRounding.AwayFromZero);
                                c_bs_sl = Math.Round(c_bs_sl / 1.1, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = c_chinh_sl + c_bs_sl;
                                phu_phi_vnd = Math.Round((double)(phu_phi_vnd / 1.1), 0, MidpointRounding.AwayFromZero);
                                
                            }
                            dn_vat = 0;
                            dn_doanh_thu = tong_cuoc + phu_phi_vnd;
                        }
                        // tong_cuoc is rewritten here to include the surcharge, replacing the
                        // value stored a few lines above.
                        dt.Rows[i]["tong_cuoc"] = tong_cuoc + phu_phi_vnd;
                        dt.Rows[i]["p_phi"] = phu_phi_vnd;
                        dt.Rows[i]["vat"] = dn_vat;
                        dt.Rows[i]["dthu"] = dn_doanh_thu;
                        if (ma_nt.Text == "USD")
                        {
                            // USD revenue is converted with the rate b_tg and rounded to whole
                            // units. Other currencies are stored unchanged.
                            dt.Rows[i]["dthu_qd"] = Math.Round(dn_doanh_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            dt.Rows[i]["dthu_qd"] = dn_doanh_thu;
                        }

                        dt.Rows[i]["ch_ct"] = "1";
                        // Blank charge cells are set to "0" before serialising.
                        if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                        if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                        if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";

                    }
                }
                #endregion
            }

            else if (loai_ghi == "T")
            {
                // A "T" save skips the duplicate check by forcing kiemtra to 1. It turns every
                // blank cell into "0" and stamps the branch and rate table on each row.
                kiemtra = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        if (dt.Rows[i][c].ToString() == "") dt.Rows[i][c] = "0";

                    }
                    dt.Rows[i]["ma_dvi"] = tt.ma_dvi;
                    dt.Rows[i]["bang_cuoc"] = bc_id;
                }

            }

            if (kiemtra == 0) return;
            string l_cung_ngay = "K";
            // The same-day flag is sent as "C" only when chk_ngay is both ticked and visible.
            if (chk_ngay.Checked & chk_ngay.Visible) l_cung_ngay = "C";
            string grd_kq = bang.bang_xml(dt);
            // Removes the XML character reference for the 0x1F control character that can appear
            // in pasted charge data.
            grd_kq = grd_kq.Replace("&#x1F;", "");//thay kí tự đặc biệt đánh cước nếu có
            int so_ngay_nh = 0;
            // A date containing "/" is converted from its first 10 characters by CNG_SO. Otherwise
            // the text is read as ddMMyyyy and rearranged into the integer yyyyMMdd.
            if (ngay_nh.Text.Contains("/"))
                so_ngay_nh = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                so_ngay_nh = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            int so_tui_nh = 0;
            // A blank or non-numeric bag number is sent as 0.
            try { so_tui_nh = int.Parse(tui_so.Text); }
            catch { }
            string ma_nthang = ma_nt.Text;
            string loai_sua = "0";
            if (b_so_id_sdbs != "0") loai_sua = "1";
            // The four parameter arrays differ only in whether they carry the piece XML (gsk_xml)
            // and the same-day flag. Their order must match the positional parameters of the
            // procedure each one is passed to.
            object[] c_tso = { grd_kq, gt_xml, so_ngay_nh, ten_ctu.Text, b_so_id_ctu, so_tui_nh, ma_nthang, loai_ghi, loai_sua, bt_knoi, gio_nh.Text };//VH1.1
            object[] c_skien = { grd_kq, gt_xml, gsk_xml, so_ngay_nh, ten_ctu.Text, b_so_id_ctu, so_tui_nh, ma_nthang, loai_ghi, loai_sua, bt_knoi, gio_nh.Text };
            object[] vh1_1 = { grd_kq, gt_xml, so_ngay_nh, ten_ctu.Text, b_so_id_ctu, so_tui_nh, ma_nthang, loai_ghi, loai_sua, bt_knoi, gio_nh.Text, l_cung_ngay };
            object[] vh1_1_01 = { grd_kq, gt_xml, gsk_xml, so_ngay_nh, ten_ctu.Text, b_so_id_ctu, so_tui_nh, ma_nthang, loai_ghi, loai_sua, bt_knoi, gio_nh.Text, l_cung_ngay };


            try
            {
                // Each listed branch has its own save procedure and parameter set. Every other
                // branch uses CPN_GD_BP_LUU_CUNG_NGAY.
                if (tt.ma_dvi == "210" || tt.ma_dvi == "802" || tt.ma_dvi == "803" || tt.ma_dvi == "804")
                {
                    dbsql.P_GOIHAM(vh1_1_01, "CPN_GD_BP_LUU_210_1");//cả hai
                }
                else if (tt.ma_dvi == "540" || tt.ma_dvi == "682" || tt.ma_dvi == "450" || tt.ma_dvi == "631" || tt.ma_dvi == "620")
                {
                    //đà nẵng
                    dbsql.P_GOIHAM(c_skien, "CPN_GD_BP_LUU_SK");
                }
                else if (tt.ma_dvi == "150")
                {
                    dbsql.P_GOIHAM(c_tso, "CPN_GD_BP_LUU_150");//VH1.1
                }
                else if (tt.ma_dvi == "330")
                {
                    dbsql.P_GOIHAM(vh1_1, "CPN_GD_BP_LUU_330");//VH1.1
                }
                else if (tt.ma_dvi == "920")
                {
                    dbsql.P_GOIHAM(vh1_1, "CPN_GD_BP_LUU_920");  //VH1.1                  
                }
                else if (tt.ma_dvi == "710")
                {
                    dbsql.P_GOIHAM(vh1_1, "CPN_GD_BP_LUU_710");  //VH1.1                                                 
                }
                else if (tt.ma_dvi == "650")
                {
                    dbsql.P_GOIHAM(vh1_1, "CPN_GD_BP_LUU_650");                                                                   
                }
                else if (tt.ma_dvi == "200")
                {
                    dbsql.P_GOIHAM(vh1_1, "CPN_GD_BP_LUU_200");                } 
                else if (tt.ma_dvi == "430")
                {
                    dbsql.P_GOIHAM(vh1_1_01, "CPN_GD_BP_LUU_430");  //VH1.1                  
                }
                else dbsql.P_GOIHAM(vh1_1, "CPN_GD_BP_LUU_CUNG_NGAY");//VH1.1  

                //lộ trình nếu snappy có nhập thì ghi luôn vào lộ trình
                if (tt.ma_dvi == "650")
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                        {
                            string bill = dt.Rows[i]["so_hieu"].ToString();
                            string so_id = dt.Rows[i]["so_id"].ToString();
                            string trang_thai_ = "Nhập văn phòng";
                            string ngay_ht = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            string buu_cuc = "THN Hà nội";
                            string ket_qua = P_LO_TRINH(bill, trang_thai_, "2", ngay_ht, buu_cuc, so_id);
                        }
                    }
                }
                // end lộ trình
                #region dọn bill
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                se.b_dt_sk = null;

                P_LKE();
                // Resetting b_so_id_ctu makes the next save create a new document instead of
                // adding to this one.
                b_so_id_ctu = "0";
                button5.Focus();
                #endregion
            }


            catch (SqlException ex1)
            {
                MessageBox.Show("loi: " + ex1.Message);
            }
            catch (Exception ex2)
            {
                MessageBox.Show("loi: " + ex2.Message);
            }

            #endregion
        }

        #endregion

        #region private function
        /// <summary>
        /// Sends one tracking step for a waybill through Express.snappy.norrodor.snappy_lo_trinh and
        /// returns that call's result string unchanged.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht,string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor cl_fntd = new Express.snappy.norrodor();
            string kq = cl_fntd.snappy_lo_trinh(b_so_bill, b_trang_thai,b_stt, b_ngay_ht,b_buu_cuc, b_so_id);
            return kq;
        }
        #endregion
        #region Nhận tin từ form khác
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            // Clicking this grid calls CHUYEN_HANG with "0" for both arguments.
            CHUYEN_HANG("0", "0");
        }

        

        #endregion
    }

}
