/*
 * Saves the voucher of consignments listed in the gr_lke grid. The click handler reads the grid
 * into a row table, normalises weights and province fields, and settles the partner pricing code.
 * For direct saves it asks ktra_th_bp to vet the rows and may price rows line by line: main fee,
 * extra service, COD, surcharge, VAT and revenue. It then turns the rows, the price list (se.dv_gt
 * plus b_dt_dv_cd) and the piece table (se.b_dt_sk) into XML and passes them to a stored procedure
 * chosen by unit through dbsql.P_GOIHAM. On success it may push a route status per row through
 * P_LO_TRINH, then clears the grid, drops se.b_dt_sk and reloads the list, so b_so_id_ctu,
 * b_so_id_sdbs and se.b_dt_sk carry state from one save to the next.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using CHUYEN = Cthuvien.chuyen;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : fnhap
    {
        /// <summary>
        /// Every validation failure shows a message and returns; a save procedure is reached only
        /// when the row table is non-empty and ktra ends up non-zero.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // While b_file_bstt is 1 this button refuses to save and sends the user to the Lưu
            // BSTT button instead.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }

            if (b_so_id_sdbs != "0"&&trang_thai.Text!="Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                  
                }
            }
            

            // A supplement id survives only if it has 20 or more characters; anything shorter,
            // including empty, becomes "0". That later makes b_bsung "0" and lets the partner
            // check run.
            if (b_so_id_sdbs.Length < 20) b_so_id_sdbs = "0";
            se.se_nsd nsd = se.Fse_KTRA();
            // loai is "T" when the status box reads Treo and "D" otherwise. It chooses between the
            // pricing path and the blank-filling path below, and it is also passed to the save
            // procedure.
            string loai = "D";
            if (trang_thai.Text == "Treo") loai = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }
            // The rest of the method edits and serialises this table built from the grid.
            DataTable dt_bp = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);

            // For unit 190, each customer code is replaced by the value P_HOI_MA_kh returns for
            // it.
            if (nsd.ma_dvi == "190")
            {
                for (int kk = 0; kk < dt_bp.Rows.Count; kk++)
                {
                    dt_bp.Rows[kk]["ma_kh"] = P_HOI_MA_kh(dt_bp.Rows[kk]["ma_kh"].ToString());
                }
            }
            
            // Strips thousands separators and trailing zero decimals from both weight columns. For
            // example, "1,250.000000" loses the comma and ".000000" on the first pass and becomes
            // "1250"; the shorter suffixes handle values with fewer decimals.
            for (int kk = 0; kk < dt_bp.Rows.Count; kk++)
            {
                dt_bp.Rows[kk]["kluong_qd"] = dt_bp.Rows[kk]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                dt_bp.Rows[kk]["kluong_qd"] = dt_bp.Rows[kk]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                dt_bp.Rows[kk]["kluong_qd"] = dt_bp.Rows[kk]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                dt_bp.Rows[kk]["kluong_qd"] = dt_bp.Rows[kk]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                dt_bp.Rows[kk]["kluong_qd"] = dt_bp.Rows[kk]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                dt_bp.Rows[kk]["kluong_qd"] = dt_bp.Rows[kk]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                dt_bp.Rows[kk]["kluong"] = dt_bp.Rows[kk]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                dt_bp.Rows[kk]["kluong"] = dt_bp.Rows[kk]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                dt_bp.Rows[kk]["kluong"] = dt_bp.Rows[kk]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                dt_bp.Rows[kk]["kluong"] = dt_bp.Rows[kk]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                dt_bp.Rows[kk]["kluong"] = dt_bp.Rows[kk]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                dt_bp.Rows[kk]["kluong"] = dt_bp.Rows[kk]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                // Every row gets the text of the sending province box as ma_dvi_htai.
                dt_bp.Rows[kk]["ma_dvi_htai"] = tinh_gui.Text;
                if (dt_bp.Rows[kk]["ma_tinh"].ToString().Length == 3 || dt_bp.Rows[kk]["ma_tinh"].ToString().Length == 4)
                {
                }
                dt_bp.Rows[kk]["vung_sau"] = dt_bp.Rows[kk]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }
            // Unless chk_bill_td is checked, the table goes through bang.P_DON keyed on so_hieu
            // before any partner check.
            if (!chk_bill_td.Checked)
            {
                bang.P_DON(ref dt_bp, "so_hieu");
            }
            string ma_tken = "";
            // The whole partner check sits in a try with an empty catch. If ma_bcuoc has no
            // selection, the ToString call throws, ma_tken stays empty and the fallbacks below
            // decide it.
            try
            {
                // Users whose khai_thac flag from lenh.FQL_KTRA is "C" skip the partner check.
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    ma_tken = ma_bcuoc.SelectedValue.ToString();
                    if (loai == "D")
                    {
                        bang.P_DON(ref dt_bp, "bang_cuoc");
                    }
                    if (loai == "D" && b_so_id_sdbs == "0")
                    {
                        // On a direct, non-supplement save, every row's bang_cuoc must equal the
                        // selected partner code. The first mismatch activates the grid cell at the
                        // same index and aborts the save.
                        for (int k1 = 0; k1 < dt_bp.Rows.Count; k1++)
                        {
                            if (dt_bp.Rows[k1]["bang_cuoc"].ToString() != ma_tken)
                            {
                                MessageBox.Show("Bill " + dt_bp.Rows[k1]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[k1].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
                                // stt only has to parse as an int; a bad value shows a message,
                                // but the loop and the save go on.
                                int xx = int.Parse(dt_bp.Rows[k1]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + dt_bp.Rows[k1]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // When no partner code was chosen (empty or "0"), company kinds 740, 200 and 650 and
            // units 530 and 630 each supply a fixed default. Each test fills only an empty or "0"
            // code, so the first match wins; for example, kind 200 at unit 530 keeps TUPHAT.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650")
            {
                if (ma_tken == "" || ma_tken == "0") ma_tken = "TUPHAT";
            }
            if (nsd.ma_dvi=="530")
            {
                if (ma_tken == "" || ma_tken == "0") ma_tken = "VIPTP";
            }
            if (nsd.ma_dvi == "630")
            {
                if (ma_tken == "" || ma_tken == "0") ma_tken = "ASEAN";
            }
            // The price list is a copy of se.dv_gt. If copying throws, it becomes a one-column,
            // one-row blank table, so bang_xml always has a table to serialise.
            DataTable dt_gia = new DataTable();
            try
            {
                dt_gia = se.dv_gt.Copy();
            }
            catch
            {
                dt_gia.Columns.Add();
                dt_gia.Rows.Add();
            }
            // Rows from b_dt_dv_cd are appended when it has any. A failure here is swallowed, and
            // the list goes out without them.
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0)
                    bang.P_THEM_HANG(ref dt_gia, b_dt_dv_cd);
            }
            catch
            { }
            // Column names are lower-cased and the table is named kgia before it becomes XML.
            bang.P_TENCOL_LOW(ref dt_gia);
            dt_gia.TableName = "kgia";
            string t_dt_gia = bang.bang_xml(dt_gia);

            // se.b_dt_sk is set to null after each successful save. A later save with no new
            // pieces therefore takes the catch path and sends a one-row blank table.
            DataTable dt_so_kien = new DataTable();
            try
            {
                dt_so_kien = se.b_dt_sk.Copy();
            }
            catch
            {
                dt_so_kien.Columns.Add();
                dt_so_kien.Rows.Add();
            }
            try
            {
                // bang.P_BO_HANG is applied with column so_id and an empty value; any failure
                // leaves the table as copied.
                bang.P_BO_HANG(ref dt_so_kien, "so_id", "");
            }
            catch
            {
            }
            bang.P_TENCOL_LOW(ref dt_so_kien);
            dt_so_kien.TableName = "so_kien";
            string so_kien = bang.bang_xml(dt_so_kien);
            string so_nsd_nh = "";
            try
            {
                so_nsd_nh = dt_bp.Rows[0]["nsd"].ToString().Trim();
            }
            catch
            {
            }



            // Names the row table bp for the XML and adds ma_tke, which the loop below sets to "0"
            // on every row.
            dt_bp.TableName = "bp";
            dt_bp.Columns.Add("ma_tke", typeof(string));
            bang.P_THEM_COL(ref dt_bp, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac","ma_dv" });
            string bill_knoi = "";
            try
            {
                // Reads the connection bill choice; with no selection the catch leaves bill_knoi
                // empty.
                bill_knoi = knoi.SelectedValue.ToString();
            }
            catch
            { }
            // Units in this list get b_cuoc_qt_vnd "C" and all others get "K". The flag decides
            // which of tinh and ma_tinh is copied into the other in the next loop.
            if(nsd.ma_dvi!="680"&nsd.ma_dvi!="681"&nsd.ma_dvi!="682"&nsd.ma_dvi!="683"&nsd.ma_dvi!="684"&nsd.ma_dvi!="685"&nsd.ma_dvi!="686"&nsd.ma_dvi!="687"&nsd.ma_dvi!="688"&nsd.ma_dvi!="689"&nsd.ma_dvi!="690"&nsd.ma_dvi!="691"&nsd.ma_dvi!="270"&nsd.ma_dvi!="490"&nsd.ma_dvi!="491"&nsd.ma_dvi!="320"&nsd.ma_dvi!="940"&nsd.ma_dvi!="941"&nsd.ma_dvi!="410"&nsd.ma_dvi!="710"&nsd.ma_dvi!="720"&nsd.ma_dvi!="802"&nsd.ma_dvi!="803"&nsd.ma_dvi!="804"&nsd.ma_dvi!="310")//QT tinh = ma_tinh
                b_cuoc_qt_vnd = "K";
            else
            {
                b_cuoc_qt_vnd = "C";// QT  ma_tinh = tỉnh
            }
            // With "K", VND copies ma_tinh into tinh and USD copies tinh into ma_tinh; with "C",
            // only a TN service copies ma_tinh into tinh. The copy has to happen here because
            // ma_tinh is dropped right after, and only tinh stays in the table.
            for (int k1 = 0; k1 < dt_bp.Rows.Count; k1++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    dt_bp.Rows[k1]["tinh"] = dt_bp.Rows[k1]["ma_tinh"].ToString();
                }
                if (ma_nt.Text == "USD" & b_cuoc_qt_vnd == "K")//quoc te
                {
                    dt_bp.Rows[k1]["ma_tinh"] = dt_bp.Rows[k1]["tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    dt_bp.Rows[k1]["tinh"] = dt_bp.Rows[k1]["ma_tinh"].ToString();
                }
                dt_bp.Rows[k1]["ma_tke"] = "0";//BQL THUNVN GOI
            }
            bang.P_DOI_VTRI(ref dt_bp,"kluong", "vung_sau");
            bang.P_BO_COT(ref dt_bp, new string[] { "ma_tinh" });

            bang.P_BO_COT(ref dt_bp, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv","knoi" });

            // An empty row table stops the save here with an error.
            if (dt_bp.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            else
            {
                // ktra gates the save. It stays 0 if ktra_th_bp throws or returns 0, and the
                // method then returns at the ktra test after the pricing loop without calling any
                // save procedure.
                int ktra = 0;
                if (loai == "D")
                {
                    try
                    {
                         ktra = ktra_th_bp(ref dt_bp);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi:" + ex.Message);
                    }
                    string b_ppnl_dv = "K";
                    string b_ppnl_cod = "K";
                    // Two flags from lenh.FQL_KTRA choose the surcharge base: with ppnl_dv on, it
                    // is the fee total; otherwise it is the main fee only.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") b_ppnl_dv = "C";
                    if (lenh.FQL_KTRA("ppnl_cod") == "C") b_ppnl_cod = "C";
                    // Tinh toan truoc khi luu -------------
                    for (int i = 0; i < dt_bp.Rows.Count; i++)
                    {
                        // Rows without a partner code take ma_tken.
                        if (dt_bp.Rows[i]["bang_cuoc"].ToString() == "" || dt_bp.Rows[i]["bang_cuoc"].ToString() == "0")
                        {
                            dt_bp.Rows[i]["bang_cuoc"] = ma_tken;
                        }
                        // Line pricing runs only for unit 200, and only on rows whose ma_tke is
                        // not "0".
                        if ((nsd.ma_dvi == "200") && dt_bp.Rows[i]["ma_tke"].ToString() != "0")
                        {
                            string ma_kh1 = dt_bp.Rows[i]["ma_kh"].ToString();
                            DataTable dt_ma_kh1 = dbsql.Fdt_LKE(ma_kh1, "CPN_MA_KH_TEN");
                            string b_loai_bp = dt_bp.Rows[i]["loai_bp"].ToString();
                            if (b_loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt_bp.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;
                            }
                            int b_huyen = int.Parse(dt_bp.Rows[i]["huyen"].ToString());
                            string b_vung_sau = dt_bp.Rows[i]["vung_sau"].ToString();
                            if (b_vung_sau == "0") b_vung_sau = "";

                            string b_kluong = dt_bp.Rows[i]["kluong"].ToString();
                            string b_tinh_gui = tinh_gui.Text;
                            int b_der = 0;
                            string b_tn_qt = "K";
                            // A two-character tinh marks the row as international, so b_tn_qt "C"
                            // and b_der 1 go to the fee lookup.
                            if (dt_bp.Rows[i]["tinh"].ToString().Length == 2) b_tn_qt = "C";
                            if (b_tn_qt == "C") b_der = 1;
                            int b_ngay = CHUYEN.CNG_SO(ngay_nh.Text);
                            string b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                            string b_ma_tinh = dt_bp.Rows[i]["tinh"].ToString().Trim();
                            // P_CUOC_CHINH in mode 1 returns one row: column 0 is the main fee,
                            // column 2 the surcharge percent kept in b_phu_phi, and column 4 the
                            // cuoc_hx value. A main fee of "0" means no tariff and aborts the
                            // whole save.
                            DataTable dt_cuoc = P_CUOC_CHINH(1, ma_kh1, b_bang_cuoc, b_loai_bp, b_kluong, b_ma_tinh, b_huyen, b_der, b_tinh_gui, b_ngay);

                            if (dt_cuoc.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt_bp.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dt_bp.Rows[i]["cuoc_chinh"] = dt_cuoc.Rows[0][0].ToString();
                            dt_bp.Rows[i]["cuoc_hx"] = dt_cuoc.Rows[0][4].ToString();
                            b_phu_phi = CHUYEN.OBJ_N(dt_cuoc.Rows[0][2].ToString());
                            string b_tinh_nhan = tinh_gui.Text;

                            // A vung_sau value with three or more characters that is above zero is
                            // taken as the extra amount itself. For example, "15000" sets cuoc_bs
                            // to 15000 and clears vung_sau to "0". Shorter values such as "12",
                            // non-positive ones such as "-50", and values chuyen_int cannot
                            // convert (left at 0) are looked up through P_CUOC_DV in mode 2.
                            if (b_vung_sau != "" & b_vung_sau != "0")
                            {
                                int b_cuoc_bs1 = 0;
                                try
                                {
                                    b_cuoc_bs1 = chuyen_int(b_vung_sau);
                                }
                                catch
                                {
                                }
                                int so_ky_tu = b_cuoc_bs1.ToString().Length;
                                if (so_ky_tu > 2)
                                {
                                    if (b_cuoc_bs1 > 0)
                                    {
                                        dt_bp.Rows[i]["cuoc_bs"] = b_cuoc_bs1;
                                        dt_bp.Rows[i]["vung_sau"] = "0";

                                    }
                                    else
                                    {
                                        DataTable dt_cuoc1 = P_CUOC_DV(2, ma_kh1, b_bang_cuoc, b_vung_sau, b_kluong, b_ma_tinh, b_huyen, b_der, "0", "0", b_tinh_nhan, b_ngay);

                                        if (dt_cuoc1.Rows.Count > 0)
                                        {
                                            // A single-column result from P_CUOC_DV is an error
                                            // whose text is in column loi, and the save is
                                            // aborted. Otherwise column 0 is the extra fee and
                                            // column 1 the extra delivery fee.
                                            if (dt_cuoc1.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_cuoc1.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dt_bp.Rows[i]["cuoc_bs"] = dt_cuoc1.Rows[0][0].ToString();
                                            dt_bp.Rows[i]["cuoc_phat_bs"] = dt_cuoc1.Rows[0][1].ToString();

                                        }
                                    }

                                }
                                else
                                {
                                    DataTable dt_cuoc1 = P_CUOC_DV(2, ma_kh1, b_bang_cuoc, b_vung_sau, b_kluong, b_ma_tinh, b_huyen, b_der, "0", "0", b_tinh_nhan, b_ngay);

                                    if (dt_cuoc1.Rows.Count > 0)
                                    {
                                        // Same result convention as the lookup above.
                                        if (dt_cuoc1.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt_cuoc1.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt_bp.Rows[i]["cuoc_bs"] = dt_cuoc1.Rows[0][0].ToString();
                                        dt_bp.Rows[i]["cuoc_phat_bs"] = dt_cuoc1.Rows[0][1].ToString();

                                    }
                                }
                            }
                            // A non-zero cod must parse as an int; otherwise the save stops and
                            // the message names the zero-based row index. The bill number is
                            // copied into so_cod and so_hd, and the amount into tien_hd.
                            if (dt_bp.Rows[i]["cod"].ToString() != "0")
                            {
                                int b_cod = 0;
                                string b_so_cod = dt_bp.Rows[i]["so_hieu"].ToString();
                                try
                                {
                                    b_cod = int.Parse(dt_bp.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i + ":loi");
                                    return;
                                }
                                dt_bp.Rows[i]["so_cod"] = b_so_cod;
                                dt_bp.Rows[i]["tien_hd"] = dt_bp.Rows[i]["cod"].ToString();
                                dt_bp.Rows[i]["so_hd"] = b_so_cod;
                                DataTable dt_thu_ho = new DataTable();
                                DataTable dt_chi_ho = new DataTable();
                                // bat chuyen cod vvn
                                if (b_cod > 0)
                                {
                                    // For positive amounts, CPN_MA_COD_CT returns the collection
                                    // fee thu_ho and the transfer fee chuyen_tien for this
                                    // customer, province and district. Both are stored and also
                                    // added into cuoc_bs; for example, 10000 extra plus 15000 and
                                    // 5000 gives 30000.
                                    object[] _p7 = { ma_kh1, b_cod, b_ma_tinh, b_huyen, 0 };
                                    dt_thu_ho = dbsql.Fdt_LKE(_p7, "CPN_MA_COD_CT");
                                    try
                                    {
                                        dt_bp.Rows[i]["cuoc_cod"] = chuyen_int(dt_thu_ho.Rows[0]["thu_ho"].ToString());

                                        dt_bp.Rows[i]["cuoc_ct"] = dt_thu_ho.Rows[0]["chuyen_tien"].ToString();

                                        dt_bp.Rows[i]["cuoc_bs"] = chuyen_int(dt_bp.Rows[i]["cuoc_bs"].ToString())
                                                                         + chuyen_int(dt_thu_ho.Rows[0]["thu_ho"].ToString())
                                                                         + chuyen_int(dt_thu_ho.Rows[0]["chuyen_tien"].ToString());
                                        // The note gets a Thu marker holding the formatted amount
                                        // only if it doesn't already contain it, so a repeated
                                        // save adds it once. Any exception in this block, such as
                                        // an empty lookup result, is swallowed, and columns
                                        // already set keep their values.
                                        string so_tb_cod = " Thu " + CHUYEN.CH_CSO(dt_bp.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!dt_bp.Rows[i]["ghi_chu"].ToString().Contains(so_tb_cod))
                                        {
                                            dt_bp.Rows[i]["ghi_chu"] = so_tb_cod + " " + dt_bp.Rows[i]["ghi_chu"].ToString();
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }

                                //END bat chuyen cod vvn
                            }
                            //VAT VÀ TỔNG CƯỚC  
                            double b_cuoc_dv = chuyen_int(dt_bp.Rows[i]["cuoc_chinh"].ToString());
                            // The totals come from the main fee and the extra fee, which by now
                            // includes any COD fees.
                            double b_cuoc_bs = chuyen_int(dt_bp.Rows[i]["cuoc_bs"].ToString());
                            dt_bp.Rows[i]["tong_cuoc"] = (b_cuoc_bs + b_cuoc_dv).ToString();
                            double b_vat_nlieu = 0, b_vat_bp = 0, b_tien_vat = 0;
                            double b_tong_tien = (b_cuoc_dv + b_cuoc_bs);
                            double b_pphi = 0;
                            // The surcharge is b_phu_phi percent, e.g. 10 percent of 100000 gives
                            // 10000. With ppnl_dv on, it rounds halves away from zero. With
                            // ppnl_dv off, it uses the plain Math.Round overload, which rounds
                            // halves to even.
                            if (b_ppnl_dv == "C")
                            {
                                if (b_ppnl_cod == "C")
                                {
                                    b_pphi = Math.Round(b_tong_tien * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    b_pphi = Math.Round((b_tong_tien - b_tien_vat) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                b_pphi = Math.Round((b_cuoc_dv * b_phu_phi / 100));
                            }
                            // For VND with b_vat above 0 and b_vat_dv 0, VAT is a tenth of main
                            // fee plus surcharge plus the eleventh contained in the extra fee.
                            // With b_vat_dv above 0 it is a tenth of everything; with b_vat 0 it
                            // is the eleventh inside the total. For example, main 100000, extra
                            // 11000 and surcharge 10000 give 11000 + 1000 = 12000.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv == 0)
                                        b_tien_vat = Math.Round((b_cuoc_dv + b_pphi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                                    else
                                        b_tien_vat = Math.Round((b_tong_tien + b_pphi) / 10, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    b_tien_vat = Math.Round(((b_tong_tien + b_pphi) / 11), 0, MidpointRounding.AwayFromZero);
                                }
                            }
                            else //QT
                            {
                                // Non-VND amounts keep decimals. The surcharge is recomputed on
                                // the full total to 2 places, replacing the value above. VAT goes
                                // to 4 places when added on top and to 2 places when extracted.
                                b_pphi = Math.Round(b_tong_tien * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    b_tien_vat = Math.Round((b_tong_tien + b_pphi) / 10, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    b_tien_vat = Math.Round((b_tong_tien + b_pphi) / 11, 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            // The invoice total is the fee total plus surcharge. When b_vat is
                            // above 0, VAT is added, and when b_vat_dv is 0 the extra fee is first
                            // cut to ten elevenths. Continuing the example: 100000 + 10000 + 10000
                            // + 12000 = 132000.
                            double b_tien_hd = b_tong_tien + b_pphi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0) b_tien_hd += b_tien_vat;
                                else b_tien_hd = b_cuoc_dv + Math.Round((b_cuoc_bs / 11) * 10, 0, MidpointRounding.AwayFromZero) + b_pphi + b_tien_vat;
                            }
                            // With chk_vat unchecked, the row carries no VAT. If b_vat is 0, each
                            // amount is divided by 1.1 (110000 becomes 100000), and the invoice
                            // total becomes fees plus surcharge.
                            if (!chk_vat.Checked)
                            {
                                if (b_vat == 0)
                                {
                                    b_cuoc_dv = Math.Round(b_cuoc_dv / 1.1, 0, MidpointRounding.AwayFromZero);
                                    b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    b_tong_tien = b_cuoc_dv + b_cuoc_bs;
                                    b_pphi = Math.Round(b_pphi / 1.1, 0, MidpointRounding.AwayFromZero);

                                }
                                b_tien_vat = 0;
                                b_tien_hd = b_tong_tien + b_pphi;
                            }

                            dt_bp.Rows[i]["tong_cuoc"] = b_tong_tien + b_pphi;
                            dt_bp.Rows[i]["p_phi"] = b_pphi;
                            dt_bp.Rows[i]["vat"] = b_tien_vat;
                            dt_bp.Rows[i]["dthu"] = b_tien_hd;
                            // For USD invoices, dthu_qd is dthu multiplied by b_tg and rounded to
                            // a whole number; for other currencies it copies dthu.
                            if (ma_nt.Text == "USD")
                            {
                                dt_bp.Rows[i]["dthu_qd"] = Math.Round((b_tien_hd * b_tg), 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dt_bp.Rows[i]["dthu_qd"] = b_tien_hd;
                            }

                            dt_bp.Rows[i]["ch_ct"] = "1";
                            // Blank fee columns are set to "0".
                            if (dt_bp.Rows[i]["cuoc_bs"].ToString() == "") dt_bp.Rows[i]["cuoc_bs"] = "0";
                            if (dt_bp.Rows[i]["cuoc_phat"].ToString() == "") dt_bp.Rows[i]["cuoc_phat"] = "0";
                            if (dt_bp.Rows[i]["cuoc_phat_bs"].ToString() == "") dt_bp.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                }
                else if (loai == "T")
                {
                    // Treo saves skip pricing: ktra is forced to 1, every blank cell becomes "0",
                    // and each row takes the user's unit and ma_tken.
                    ktra = 1;
                    for (int i = 0; i < dt_bp.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt_bp.Columns.Count; j++)
                        {
                            if (dt_bp.Rows[i][j].ToString() == "") dt_bp.Rows[i][j] = "0";
                        }
                        dt_bp.Rows[i]["ma_dvi"] = nsd.ma_dvi;
                        dt_bp.Rows[i]["bang_cuoc"] = ma_tken;
                    }
                }
                if (ktra == 0) return;
                string b_km = "K";
                // b_km is "C" only when chk_ngay is both checked and visible. It is sent only to
                // the procedures that receive _p10 or _p11.
                if (chk_ngay.Checked && chk_ngay.Visible) b_km = "C";
                
                String t_dt_bp = bang.bang_xml(dt_bp);
                // The character reference for control character 0x1F is removed from the row XML
                // before it is sent.
                t_dt_bp = t_dt_bp.Replace("&#x1F;", "");
                int so_ngay = 0;
                // The entry date becomes an integer. Text with slashes goes through CHUYEN.CNG_SO
                // on its first ten characters; otherwise digits in ddMMyyyy order are rearranged
                // to yyyyMMdd before int.Parse.
                if (ngay_nh.Text.Contains("/"))
                    so_ngay = CHUYEN.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else
                {
                    so_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                int t_tui_so = 0;
                try
                {
                    // A bag number that isn't an integer, including an empty one, is sent as 0.
                    t_tui_so = int.Parse(tui_so.Text);
                }
                catch
                { }
                string ma_ntien = ma_nt.Text;
                string b_bsung = "0";
                // Any supplement id that survived the length check marks the save as a supplement
                // with b_bsung "1".
                if (b_so_id_sdbs != "0") b_bsung = "1";
                // The four parameter layouts share one order: _p9 and _p11 insert the piece XML
                // after the price list, and _p10 and _p11 append b_km. The procedure chosen below
                // fixes which layout is used, so each array must match its procedure's parameters.
                object[] _p8 = { t_dt_bp, t_dt_gia, so_ngay, ten_ctu.Text, b_so_id_ctu, t_tui_so, ma_ntien, loai, b_bsung, bill_knoi,gio_nh.Text};
                object[] _p9 = { t_dt_bp, t_dt_gia, so_kien, so_ngay, ten_ctu.Text, b_so_id_ctu, t_tui_so, ma_ntien, loai, b_bsung, bill_knoi,gio_nh.Text};
                object[] _p10 = { t_dt_bp, t_dt_gia, so_ngay, ten_ctu.Text, b_so_id_ctu, t_tui_so, ma_ntien, loai, b_bsung, bill_knoi,gio_nh.Text, b_km};
                object[] _p11 = { t_dt_bp, t_dt_gia, so_kien, so_ngay, ten_ctu.Text, b_so_id_ctu, t_tui_so, ma_ntien, loai, b_bsung, bill_knoi,gio_nh.Text, b_km};
                try
                {
                    // Exactly one save procedure runs, chosen by unit code; units not listed use
                    // CPN_GD_BP_LUU with _p8.
                    if (nsd.ma_dvi == "210"|| nsd.ma_dvi == "802" || nsd.ma_dvi == "803" || nsd.ma_dvi == "804")
                    {
                        dbsql.P_GOIHAM(_p11, "CPN_GD_BP_LUU_210_1");
                    }
                        
                        
                    else if (nsd.ma_dvi == "540" || nsd.ma_dvi == "682" || nsd.ma_dvi == "450" || nsd.ma_dvi == "631" || nsd.ma_dvi == "620")
                        dbsql.P_GOIHAM(_p9, "CPN_GD_BP_LUU_SK");
                    else if (nsd.ma_dvi == "150")
                        dbsql.P_GOIHAM(_p8, "CPN_GD_BP_LUU_150");
                    else if (nsd.ma_dvi == "330")
                        dbsql.P_GOIHAM(_p10, "CPN_GD_BP_LUU_330");
                    else if (nsd.ma_dvi == "920")
                        dbsql.P_GOIHAM(_p10, "CPN_GD_BP_LUU_920");
                    else if (nsd.ma_dvi == "710")
                        dbsql.P_GOIHAM(_p10, "CPN_GD_BP_LUU_710");
                    else if (nsd.ma_dvi == "650")
                        dbsql.P_GOIHAM(_p10, "CPN_GD_BP_LUU_650");
                    else if (nsd.ma_dvi == "200")
                        dbsql.P_GOIHAM(_p10, "CPN_GD_BP_LUU_200");
                    else
                        dbsql.P_GOIHAM(_p8, "CPN_GD_BP_LUU");
                    #region TAO TRINH TRANG THAI SNAPPY
                    // After a unit 650 save, each row whose customer code upper-cases to the
                    // literal below is sent through P_LO_TRINH. The call carries step "2", the
                    // current time as dd/MM/yyyy HH:mm and a fixed office name.
                    if (nsd.ma_dvi == "650")
                    {
                        for (int k = 0; k < dt_bp.Rows.Count; k++)
                        {
                            if (dt_bp.Rows[k]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                            {
                                string so_bill1 = dt_bp.Rows[k]["so_hieu"].ToString();
                                string so_id1 = dt_bp.Rows[k]["so_id"].ToString();
                                string trang_thai1 = "Nhập văn phòng";
                                string ngay_gd1 = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                                string buu_cuc1 = "THN Hà nội";
                                string loi1 = P_LO_TRINH(so_bill1, trang_thai1, "2", ngay_gd1, buu_cuc1, so_id1);
                            }
                        }
                    }
                    #endregion

                    // These steps run only on success: the grid is emptied and rebound, the
                    // session piece table is dropped, P_LKE reloads the list and b_so_id_ctu is
                    // reset to "0" for the next save. On an exception none of this runs, so the
                    // grid stays filled for another attempt.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    se.b_dt_sk = null;//QL153
                    P_LKE();
                    b_so_id_ctu = "0";

                    button5.Focus();
                }
                catch (SqlException ex)
                {
                    // Database errors and other errors are both shown with their message.
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }

                 
            }

        }
        /// <summary>
        /// Gửi trạng thái lộ trình của bill sang snappy
        /// </summary>
        /// <param name="b_so_bill"></param>
        /// <param name="b_trang_thai"></param>
        /// <param name="b_stt"></param>
        /// <param name="b_ngay_ht"></param>
        /// <param name="b_buu_cuc"></param>
        /// <param name="b_so_id"></param>
        /// <returns>Kết quả trả về từ dịch vụ</returns>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai,string b_stt, string b_ngay_ht, string b_buu_cuc,string b_so_id)
        {
            // A new client is built on every call, and its result string is returned unchanged. An
            // exception thrown here reaches the save's general catch after the save procedure has
            // already run, so the grid is not cleared.
            Express.snappy.norrodor snappy = new Express.snappy.norrodor();
            string b_kq = snappy.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc,b_so_id);
            return b_kq;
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
