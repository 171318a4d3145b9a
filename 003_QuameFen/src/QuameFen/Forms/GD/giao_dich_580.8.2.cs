/*
 * Saves the parcel list typed into the grid gr_lke as one document. It first checks the header
 * fields, then normalises each grid row and builds two extra XML payloads from session tables:
 * kgia from se.dv_gt plus b_dt_dv_cd, and so_kien from se.b_dt_sk. When the status is "D", each
 * row is priced: main rate, extra fee, COD, surcharge, VAT and revenue. When the status is "Treo",
 * blank cells are filled with "0" instead. The rows are then serialised and passed to
 * dbsql.P_GOIHAM under a routine name chosen by the login unit's ma_dvi. On success the grid and
 * se.b_dt_sk are cleared, and the form fields b_so_id_sdbs, b_so_id_ctu, b_phu_phi, b_vat,
 * b_vat_dv, b_tg and b_cuoc_qt_vnd shape the result.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        /// <summary>
        /// lưu bưu phẩm
        /// tạo 2 bảng bp, so_kien
        /// bảng bp kiểm tra trùng bill nhập
        /// bảng so_kien gồm kích thước, cân nặng của bp
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // While the supplementary-info flag b_file_bstt is 1, this handler saves nothing and
            // sends the user to the separate BSTT save button.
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
            // Only an id of 20 or more characters counts as a supplementary edit. For example,
            // "12345" becomes "0", which later makes b_bsung "0" and turns on the rate-table
            // check.
            if (b_so_id_sdbs.Length < 20) b_so_id_sdbs = "0";
            // The ma_dvi in this login record picks every unit-specific branch below, from the
            // default rate code to the database routine that is called.
            se.se_nsd b_kt_dn = se.Fse_KTRA();
            string b_da_duyet = "D";
            // "D" marks a normal save that prices every row. "T" marks a held save, which skips
            // pricing and only fills blanks.
            if (trang_thai.Text == "Treo") b_da_duyet = "T";
            // A name that is empty after trimming stops the save here, with focus moved back to
            // the name box.
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
            }
            else
            {
                // From here on, every edit goes to this table built from the grid, and this table
                // is what gets serialised. The grid cells themselves are not updated.
                DataTable dt_gr_ctu = grid2.Fdt_GRID_BANG(gr_lke);

                // For unit "190", every customer code is passed through P_HOI_MA_kh before any
                // other check.
                if (b_kt_dn.ma_dvi == "190")//hoi
                {
                    for (int i = 0; i < dt_gr_ctu.Rows.Count; i++)
                    {
                        dt_gr_ctu.Rows[i]["ma_kh"] = P_HOI_MA_kh(dt_gr_ctu.Rows[i]["ma_kh"].ToString());
                    }
                }
                for (int i = 0; i < dt_gr_ctu.Rows.Count; i++)
                {
                    // The six replaces strip thousands separators and a trailing run of zero
                    // decimals, longest run first. For example, "1,500.000" becomes "1500.000",
                    // and the ".000" step then turns it into "1500". The value "2.000000" already
                    // becomes "2" at the first step.
                    dt_gr_ctu.Rows[i]["kluong_qd"] = dt_gr_ctu.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                    dt_gr_ctu.Rows[i]["kluong_qd"] = dt_gr_ctu.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                    dt_gr_ctu.Rows[i]["kluong_qd"] = dt_gr_ctu.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                    dt_gr_ctu.Rows[i]["kluong_qd"] = dt_gr_ctu.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                    dt_gr_ctu.Rows[i]["kluong_qd"] = dt_gr_ctu.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                    dt_gr_ctu.Rows[i]["kluong_qd"] = dt_gr_ctu.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                    // kluong gets the same six-step cleanup as kluong_qd.
                    dt_gr_ctu.Rows[i]["kluong"] = dt_gr_ctu.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                    dt_gr_ctu.Rows[i]["kluong"] = dt_gr_ctu.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                    dt_gr_ctu.Rows[i]["kluong"] = dt_gr_ctu.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                    dt_gr_ctu.Rows[i]["kluong"] = dt_gr_ctu.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                    dt_gr_ctu.Rows[i]["kluong"] = dt_gr_ctu.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                    dt_gr_ctu.Rows[i]["kluong"] = dt_gr_ctu.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                    // Every row is stamped with the current tinh_gui text, whatever value it
                    // carried before.
                    dt_gr_ctu.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                    // Spaces are removed from vung_sau so the length and number checks in the
                    // pricing loop see only its content.
                    dt_gr_ctu.Rows[i]["vung_sau"] = dt_gr_ctu.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
                }
                if (!chk_bill_td.Checked)
                    bang.P_DON(ref dt_gr_ctu, "so_hieu");
                string b_ma_bcuoc = "";
                try
                {
                    // The rate-table checks run only when FQL_KTRA("khai_thac") returns something
                    // other than "C". An exception anywhere in this block, such as a null
                    // SelectedValue, is swallowed and leaves b_ma_bcuoc as "".
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                        if (b_da_duyet == "D")
                        {
                            bang.P_DON(ref dt_gr_ctu, "bang_cuoc");
                        }
                        // `&` evaluates both sides here. The rows must match the selected rate
                        // table only for a normal, non-supplementary save.
                        if (b_da_duyet == "D" & b_so_id_sdbs == "0")
                        {
                            for (int i = 0; i < dt_gr_ctu.Rows.Count; i++)
                            {
                                if (dt_gr_ctu.Rows[i]["bang_cuoc"].ToString() != b_ma_bcuoc)
                                {
                                    MessageBox.Show("Bill " + dt_gr_ctu.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                    // This highlights grid row i, which assumes table row i still
                                    // lines up with grid row i.
                                    gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                    return;
                                }
                                // A non-integer stt only shows a message. The loop and the save
                                // carry on.
                                try
                                {
                                    int b_st = int.Parse(dt_gr_ctu.Rows[i]["stt"].ToString());
                                }
                                catch
                                {
                                    MessageBox.Show("Bill " + dt_gr_ctu.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                                }
                            }
                        }
                    }
                }
                catch { }
                ////
                if ((b_kieu_cty == "740" || b_kieu_cty == "200") || b_kieu_cty == "650")
                {
                    // When no rate code was picked (empty or "0"), these unit and company codes
                    // fall back to a fixed code. Later matching conditions overwrite earlier ones.
                    if (b_ma_bcuoc == "" || b_ma_bcuoc == "0") b_ma_bcuoc = "TUPHAT";
                }
                if (b_kt_dn.ma_dvi == "530")
                {
                    if (b_ma_bcuoc == "" || b_ma_bcuoc == "0") b_ma_bcuoc = "VIPTP";
                }
                if (b_kt_dn.ma_dvi == "630")
                {
                    if (b_ma_bcuoc == "" || b_ma_bcuoc == "0") b_ma_bcuoc = "ASEAN";
                }

                ////
                DataTable dt_kgia = new DataTable();
                // If copying se.dv_gt throws, the table falls back to one unnamed column and one
                // empty row, so the XML step still has a table to serialise.
                try
                {
                    dt_kgia = se.dv_gt.Copy();
                }
                catch
                {
                    dt_kgia.Columns.Add();
                    dt_kgia.Rows.Add();
                }
                try
                {
                    // Extra rows come from b_dt_dv_cd only when it has rows. A null table throws
                    // and is ignored.
                    if(b_dt_dv_cd.Rows.Count>0)
                    bang.P_THEM_HANG(ref dt_kgia, b_dt_dv_cd);
                }
                catch { }
                // Column names are lower-cased and the table name is set before serialisation, so
                // the kgia XML is built from these names.
                bang.P_TENCOL_LOW(ref dt_kgia);
                dt_kgia.TableName = "kgia";
                string s_kgia_xml = bang.bang_xml(dt_kgia);
                /////
                /////
                DataTable dt_sk = new DataTable();
                try
                {
                    // The so_kien table follows the same pattern as kgia, using the session table
                    // se.b_dt_sk. That table is set to null after a successful save, so the next
                    // document starts from the fallback here.
                    dt_sk = se.b_dt_sk.Copy();
                }
                catch
                {
                    dt_sk.Columns.Add();
                    dt_sk.Rows.Add();
                }
                try
                {
                    // P_BO_HANG is called with column "so_id" and an empty value. Any error it
                    // raises is ignored.
                    bang.P_BO_HANG(ref dt_sk, "so_id", "");
                }
                catch { }
                bang.P_TENCOL_LOW(ref dt_sk);
                dt_sk.TableName = "so_kien";
                string s_sk_xml = bang.bang_xml(dt_sk);
                /////
                string bp_nsd = "";
                try
                {
                    // An empty table makes Rows[0] throw, which is caught and leaves bp_nsd as "".
                    bp_nsd = dt_gr_ctu.Rows[0]["nsd"].ToString().Trim();
                }
                catch { }
                dt_gr_ctu.TableName = "bp";
                // The grid table must not already have a ma_tke column, because adding a duplicate
                // column name throws here and this line is not inside a try.
                dt_gr_ctu.Columns.Add("ma_tke", typeof(string));
                // The same four names passed to P_THEM_COL are also passed to P_BO_COT just before
                // serialisation.
                bang.P_THEM_COL(ref dt_gr_ctu, "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv");

                /////
                string b_knoi = "";
                try
                {
                    // With nothing selected in knoi, b_knoi stays "" and is sent that way.
                    b_knoi = knoi.SelectedValue.ToString();
                }
                catch { }
                // b_cuoc_qt_vnd becomes "C" only for the 25 unit codes listed, and "K" for every
                // other unit. It controls how tinh and ma_tinh are reconciled in the loop that
                // follows.
                if (b_kt_dn.ma_dvi != "680" & b_kt_dn.ma_dvi != "681" & b_kt_dn.ma_dvi != "682" & b_kt_dn.ma_dvi != "683" & b_kt_dn.ma_dvi != "684" & b_kt_dn.ma_dvi != "685"
                    & b_kt_dn.ma_dvi != "686" & b_kt_dn.ma_dvi != "687" & b_kt_dn.ma_dvi != "688" & b_kt_dn.ma_dvi != "689" & b_kt_dn.ma_dvi != "690" 
                    & b_kt_dn.ma_dvi != "691" & b_kt_dn.ma_dvi != "270" & b_kt_dn.ma_dvi != "490" & b_kt_dn.ma_dvi != "491" & b_kt_dn.ma_dvi != "320"
                     & b_kt_dn.ma_dvi != "940" & b_kt_dn.ma_dvi != "941" & b_kt_dn.ma_dvi != "410"
                     & b_kt_dn.ma_dvi != "710" & b_kt_dn.ma_dvi != "720" & b_kt_dn.ma_dvi != "802" & b_kt_dn.ma_dvi != "803" & b_kt_dn.ma_dvi != "804"
                     & b_kt_dn.ma_dvi != "310"

                    )
                    b_cuoc_qt_vnd = "K";
                else
                {
                    //cần khai cước qt trong tinh => vietnam
                    b_cuoc_qt_vnd = "C";//khai cước quốc tế trong tỉnh
                }
                for (int i = 0; i < dt_gr_ctu.Rows.Count; i++)
                {
                    // With "K", a VND document copies ma_tinh into tinh and a USD document copies
                    // tinh into ma_tinh. With "C" and tn_qt "TN", ma_tinh is copied into tinh. Any
                    // other combination leaves both columns as they are.
                    if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                    {
                        dt_gr_ctu.Rows[i]["tinh"] = dt_gr_ctu.Rows[i]["ma_tinh"].ToString();
                    }
                    if (ma_nt.Text == "USD" & b_cuoc_qt_vnd == "K")
                    {
                        dt_gr_ctu.Rows[i]["ma_tinh"] = dt_gr_ctu.Rows[i]["tinh"].ToString();
                    }
                    if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                    {
                        dt_gr_ctu.Rows[i]["tinh"] = dt_gr_ctu.Rows[i]["ma_tinh"].ToString();
                    }

                    // Every row leaves this loop with ma_tke "0".
                    dt_gr_ctu.Rows[i]["ma_tke"] = "0";
                }
                /////
                bang.P_DOI_VTRI(ref dt_gr_ctu, "kluong", "vung_sau");
                // ma_tinh and the helper columns, plus knoi, are passed to P_BO_COT after their
                // values have been copied into tinh.
                bang.P_BO_COT(ref dt_gr_ctu, "ma_tinh");
                bang.P_BO_COT(ref dt_gr_ctu, "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv","knoi");
                // An empty grid only shows a message, and nothing is sent to the database.
                if (dt_gr_ctu.Rows.Count == 0)
                {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                }
                else
                {

                    // The save goes ahead only if kq ends up non-zero. For "D" that value comes
                    // from ktra_th_bp, and for "T" it is forced to 1.
                    int kq = 0;
                    if (b_da_duyet == "D")
                    {


                        try
                        {
                            // If ktra_th_bp throws, kq stays 0. The message is shown, the pricing
                            // loop still runs on the table, and the save then stops at the kq
                            // check.
                            kq = ktra_th_bp(ref dt_gr_ctu);
                        }
                        catch (Exception v)
                        {
                            MessageBox.Show("Lỗi:" + v.Message);
                        }
                        string b_gia_dv = "K";
                        string b_gia_cod = "K";
                        // These two flags decide the base for the surcharge calculation further
                        // down.
                        if (lenh.FQL_KTRA("ppnl_dv") == "C")
                            b_gia_dv = "C";
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                            b_gia_cod = "C";
                        for (int i = 0; i < dt_gr_ctu.Rows.Count; i++)
                        {
                            // Only rows with no rate code, or "0", take the document-wide code.
                            // Rows that already have a code keep it.
                            if (dt_gr_ctu.Rows[i]["bang_cuoc"].ToString() == "" || dt_gr_ctu.Rows[i]["bang_cuoc"].ToString() == "0")
                            {
                                dt_gr_ctu.Rows[i]["bang_cuoc"] = b_ma_bcuoc;
                            }

                            // Pricing runs only for unit "200" and only for rows whose ma_tke is
                            // no longer the "0" written for every row earlier. Any other row keeps
                            // its existing amounts.
                            if (b_kt_dn.ma_dvi == "200" & dt_gr_ctu.Rows[i]["ma_tke"].ToString() != "0")
                            {
                                String b_kh = dt_gr_ctu.Rows[i]["ma_kh"].ToString();
                                String b_loai_bp = dt_gr_ctu.Rows[i]["loai_bp"].ToString();
                                // A row with no loai_bp stops the whole save, including the rows
                                // that were already priced.
                                if (b_loai_bp == "")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt_gr_ctu.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                    return;
                                }
                                // huyen must hold an integer string. int.Parse throws here, and
                                // this line is not inside a try.
                                int b_mpc = int.Parse(dt_gr_ctu.Rows[i]["huyen"].ToString());

                                String b_vung_sau = dt_gr_ctu.Rows[i]["vung_sau"].ToString();
                                if (b_vung_sau == "0") b_vung_sau = "";
                                String b_kluong = dt_gr_ctu.Rows[i]["kluong"].ToString();
                                String b_dvi_nhan = tinh_gui.Text;//dm
                                int b_pp = 0;//ngoai thanh pho0, noi thanh pho 1

                                String b_ma_tinh_gui_tg = "K";//xd qc:6 ss:2
                                // A tinh code of exactly two characters sets b_pp to 1. For
                                // example, "HN" gives 1, while any other length leaves b_pp at 0.
                                if (dt_gr_ctu.Rows[i]["tinh"].ToString().Length == 2)
                                    b_ma_tinh_gui_tg = "C";
                                if (b_ma_tinh_gui_tg == "C") b_pp = 1;//noi thanh pho
                                int b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
                                string b_ma_bcuoc2 = ma_bcuoc.SelectedValue.ToString();
                                ////noi tinh
                                string b_ma_tinh_phat_tg = dt_gr_ctu.Rows[i]["tinh"].ToString().Trim();
                                ////
                                DataTable dt_dtac_cuoc_phat_lk = P_CUOC_CHINH(1, b_kh, b_ma_bcuoc2, b_loai_bp, b_kluong, b_ma_tinh_phat_tg, b_mpc, b_pp, b_dvi_nhan, b_ngay_nh);
                                // A first cell of "0" means no rate was found for this row, and
                                // the save stops. Column 0 feeds cuoc_chinh, column 4 feeds
                                // cuoc_hx, and column 2 goes into the form field b_phu_phi, which
                                // is used as a percentage below.
                                if (dt_dtac_cuoc_phat_lk.Rows[0][0].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: bưu phẩm " + dt_gr_ctu.Rows[i]["so_hieu"].ToString() + " chưa khai báo cước");
                                    return;
                                }
                                dt_gr_ctu.Rows[i]["cuoc_chinh"] = dt_dtac_cuoc_phat_lk.Rows[0][0].ToString();//cuoc_gui 
                                dt_gr_ctu.Rows[i]["cuoc_hx"] = dt_dtac_cuoc_phat_lk.Rows[0][4].ToString();//bc_hx 
                                b_phu_phi = chuyen.OBJ_N(dt_dtac_cuoc_phat_lk.Rows[0][2].ToString());
                                string b_dmuc = tinh_gui.Text;
                                // A non-empty vung_sau other than "0" either becomes the extra fee
                                // directly or is looked up as a service code, depending on how
                                // long its numeric text is.
                                if (b_vung_sau != "" & b_vung_sau != "0")//vung xa va khau thi cau vao cuoc bs 
                                {


                                    int b_vung_sau_so = 0;
                                    try
                                    {
                                        // If chuyen_int throws, the number stays 0. Its text "0"
                                        // has length 1, so the service lookup is used with the
                                        // original vung_sau text.
                                        b_vung_sau_so = chuyen_int(b_vung_sau);
                                    }
                                    catch { }
                                    int b_do_dai_vst = b_vung_sau_so.ToString().Length;
                                    // Numeric text longer than two characters is treated as an
                                    // amount. For example, "15000" gives length 5, so cuoc_bs
                                    // becomes 15000 and vung_sau is reset to "0". A short value
                                    // like "5" is looked up as a code instead.
                                    if (b_do_dai_vst>2)
                                    {
                                        if (b_vung_sau_so > 0)
                                        {
                                            
                                            dt_gr_ctu.Rows[i]["cuoc_bs"] = b_vung_sau_so;
                                            dt_gr_ctu.Rows[i]["vung_sau"] = "0";
                                        }
                                        else
                                        {
                                            // A negative value with three or more characters, such
                                            // as -10, reaches this branch and is looked up as a
                                            // code.
                                            DataTable dt_cuoc_bs_lk = P_CUOC_DV(2, b_kh, b_ma_bcuoc2, b_vung_sau, b_kluong, b_ma_tinh_phat_tg, b_mpc, b_pp, "0", "0", b_dmuc, b_ngay_nh);
                                            if (dt_cuoc_bs_lk.Rows.Count > 0)
                                            {
                                                // A one-column result carries an error text in
                                                // "loi", and the whole save stops. Otherwise, column
                                                // 0 is the extra fee and column 1 is cuoc_phat_bs.
                                                // An empty result leaves both unchanged.
                                                if (dt_cuoc_bs_lk.Columns.Count == 1)
                                                {
                                                    MessageBox.Show(dt_cuoc_bs_lk.Rows[0]["loi"].ToString());
                                                    return;

                                                }
                                                else
                                                {
                                                    dt_gr_ctu.Rows[i]["cuoc_bs"] = dt_cuoc_bs_lk.Rows[0][0].ToString();
                                                    dt_gr_ctu.Rows[i]["cuoc_phat_bs"] = dt_cuoc_bs_lk.Rows[0][1].ToString();
                                                }

                                            }
                                        }

                                    }
                                    else
                                    {
                                        // This is the same lookup for vung_sau text of at most two
                                        // characters.
                                        DataTable dt_cuoc_bs_lk = P_CUOC_DV(2, b_kh, b_ma_bcuoc2, b_vung_sau, b_kluong, b_ma_tinh_phat_tg, b_mpc, b_pp, "0", "0", b_dmuc, b_ngay_nh);
                                        if (dt_cuoc_bs_lk.Rows.Count > 0)
                                        {
                                            if (dt_cuoc_bs_lk.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_cuoc_bs_lk.Rows[0]["loi"].ToString());
                                                return;

                                            }
                                            else
                                            {
                                                dt_gr_ctu.Rows[i]["cuoc_bs"] = dt_cuoc_bs_lk.Rows[0][0].ToString();
                                                dt_gr_ctu.Rows[i]["cuoc_phat_bs"] = dt_cuoc_bs_lk.Rows[0][1].ToString();
                                            }

                                        }
                                    }
                                   

                                }

                                ////////////////
                                ///COD 25/10/2023
                                if (dt_gr_ctu.Rows[i]["cod"].ToString() != "0")
                                {
                                    // Any cod value other than "0", including an empty string,
                                    // enters this block. A cod that will not parse as an integer
                                    // stops the save, and the message shows the row index.
                                    int b_tien_hd = 0;
                                    string b_so_hd = dt_gr_ctu.Rows[i]["so_hieu"].ToString();
                                    try
                                    {
                                        b_tien_hd = int.Parse(dt_gr_ctu.Rows[i]["cod"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("loi:tien cod dong " + i + ":loi");
                                        return;
                                    }
                                    // The bill number is reused as both so_cod and so_hd, and
                                    // tien_hd mirrors cod.
                                    dt_gr_ctu.Rows[i]["so_cod"] = b_so_hd;
                                    dt_gr_ctu.Rows[i]["tien_hd"] = dt_gr_ctu.Rows[i]["cod"].ToString();
                                    dt_gr_ctu.Rows[i]["so_hd"] = b_so_hd;
                                    DataTable dt_cuoc_cod = new DataTable();
                                    // The fee lookup for COD runs only for a positive amount.
                                    if (b_tien_hd > 0)
                                    {

                                        object[] b_tso = { b_kh, b_tien_hd, b_ma_tinh_phat_tg, b_mpc,0 };
                                        dt_cuoc_cod = dbsql.Fdt_LKE(b_tso, "CPN_MA_COD_CT");

                                        try
                                        {
                                            // thu_ho and chuyen_tien are stored separately and
                                            // also added onto cuoc_bs. For example, cuoc_bs 20000
                                            // plus thu_ho 15000 plus chuyen_tien 5000 gives 40000.
                                            // If the result is empty, Rows[0] throws and is
                                            // ignored, which leaves any fields already written.
                                            dt_gr_ctu.Rows[i]["cuoc_cod"] = chuyen_int(dt_cuoc_cod.Rows[0]["thu_ho"].ToString());
                                            dt_gr_ctu.Rows[i]["cuoc_ct"] = dt_cuoc_cod.Rows[0]["chuyen_tien"].ToString();
                                            dt_gr_ctu.Rows[i]["cuoc_bs"] = chuyen_int(dt_gr_ctu.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_cuoc_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cuoc_cod.Rows[0]["chuyen_tien"].ToString());
                                            string b_cod_yc = " Thu " + chuyen.CH_CSO(dt_gr_ctu.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                            // The " Thu <amount>; " note is put in front of
                                            // ghi_chu only if it is not already there, so saving
                                            // again does not repeat it.
                                            if (!dt_gr_ctu.Rows[i]["ghi_chu"].ToString().Contains(b_cod_yc))
                                            {
                                                dt_gr_ctu.Rows[i]["ghi_chu"] = b_cod_yc + " " + dt_gr_ctu.Rows[i]["ghi_chu"].ToString();
                                            }

                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                }
                                ///

                                double b_cuoc_gui = chuyen_int(dt_gr_ctu.Rows[i]["cuoc_chinh"].ToString());//cuoc_gui 
                                // These two values are the base of every amount below. tong_cuoc
                                // is written here and overwritten again after the VAT steps.
                                double b_cuoc_bs = chuyen_int(dt_gr_ctu.Rows[i]["cuoc_bs"].ToString());//cuoc_dt 

                                dt_gr_ctu.Rows[i]["tong_cuoc"] = (b_cuoc_bs + b_cuoc_gui).ToString();
                                double b_ppp = 0;
                                double b_cvat = 0;
                                double b_cvat_bcp = 0;
                                double b_c_tong = b_cuoc_gui + b_cuoc_bs;
                                double b_c_dong = 0;
                                
                                // Take gui 100000, bs 20000 and b_phu_phi 10. With b_gia_dv "C",
                                // the surcharge is taken on the total: 12000. Otherwise it is
                                // taken on gui only: 10000. That branch uses plain Math.Round,
                                // which rounds a midpoint to the even number.
                                if (b_gia_dv == "C")//phi tren tong cuoc
                                {
                                    if(b_gia_cod=="C")
                                    b_ppp = Math.Round((b_c_tong ) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                    else
                                     b_ppp = Math.Round((b_c_tong- b_c_dong) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                    b_ppp = Math.Round((b_cuoc_gui) * b_phu_phi / 100);
                                // For VND with b_vat > 0 and b_vat_dv 0, VAT is 10% of gui plus
                                // surcharge, plus the VAT contained in bs: 11200 + round(20000/11)
                                // = 11200 + 1818 = 13018. With b_vat_dv set, it is
                                // (120000+12000)/10 = 13200. With b_vat <= 0, it is the VAT
                                // contained in the total: 132000/11 = 12000.
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            b_cvat = Math.Round((b_cuoc_gui + b_ppp) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round((b_cuoc_bs / 11), 0, MidpointRounding.AwayFromZero);
                                        else b_cvat = Math.Round((b_c_tong + b_ppp) / 10, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_cvat = Math.Round((b_c_tong + b_ppp) / 11, 0, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {

                                    // For non-VND currencies, the surcharge is recomputed on the
                                    // total at 2 decimals, replacing the value above. VAT is kept
                                    // to 4 decimals, or 2 decimals when it is extracted with /11.
                                    b_ppp = Math.Round(b_c_tong * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                                    if (b_vat > 0)
                                    {
                                        b_cvat = Math.Round((b_c_tong + b_ppp) / 10, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        b_cvat = Math.Round((b_c_tong + b_ppp) / 11, 2, MidpointRounding.AwayFromZero);
                                    }
                                }

                                // When b_vat > 0 and b_vat_dv is 0, bs is first reduced to its
                                // pre-VAT amount and then VAT is added back. For example, 100000 +
                                // round(18181.8)=18182 + 12000 + 13018 gives 143200. With b_vat_dv
                                // set, the total is 132000 + 13200 = 145200.
                                double b_cuoc_tong = b_c_tong + b_ppp;
                                ////tinh phi 
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0) b_cuoc_tong = b_cuoc_tong + b_cvat;
                                    else
                                        b_cuoc_tong = b_cuoc_gui + Math.Round(b_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_ppp + b_cvat;
                                }
                                ///
                                if (!chk_vat.Checked)
                                {
                                    // When chk_vat is unchecked and b_vat is 0, VAT is taken out
                                    // of each price. For example, 110000 / 1.1 becomes 100000.
                                    // When b_vat is not 0, the amounts stay the same. In both
                                    // cases VAT is zeroed and revenue equals total plus surcharge.
                                    if (b_vat == 0)
                                    {
                                        b_cuoc_gui = Math.Round(b_cuoc_gui / 1.1, 0, MidpointRounding.AwayFromZero);
                                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                        b_c_tong = b_cuoc_gui + b_cuoc_bs;
                                        b_ppp = Math.Round(b_ppp / 1.1, 0, MidpointRounding.AwayFromZero);
                                    }
                                    b_cvat = 0;
                                    b_cuoc_tong = b_c_tong + b_ppp;
                                }

                                dt_gr_ctu.Rows[i]["tong_cuoc"] = (b_c_tong + b_ppp);
                                dt_gr_ctu.Rows[i]["p_phi"] = b_ppp;
                                dt_gr_ctu.Rows[i]["vat"] = b_cvat;
                                dt_gr_ctu.Rows[i]["dthu"] = b_cuoc_tong;
                                if (ma_nt.Text == "USD")
                                {
                                    // USD revenue is multiplied by the form field b_tg and rounded
                                    // to a whole number. For example, 10.5 × 25000 gives 262500.
                                    // For VND, the value is copied as is.
                                    dt_gr_ctu.Rows[i]["dthu_qd"] = Math.Round(b_cuoc_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    dt_gr_ctu.Rows[i]["dthu_qd"] = b_cuoc_tong;
                                }
                                dt_gr_ctu.Rows[i]["ch_ct"] = "1";
                                // Fee columns left empty are set to "0" before serialisation.
                                if (dt_gr_ctu.Rows[i]["cuoc_bs"].ToString() == "") dt_gr_ctu.Rows[i]["cuoc_bs"] = "0";
                                if (dt_gr_ctu.Rows[i]["cuoc_phat"].ToString() == "") dt_gr_ctu.Rows[i]["cuoc_phat"] = "0";
                                if (dt_gr_ctu.Rows[i]["cuoc_phat_bs"].ToString() == "") dt_gr_ctu.Rows[i]["cuoc_phat_bs"] = "0";


                            }
                        }
                    }
                    else if (b_da_duyet == "T")
                    {
                        // For a held save, every empty cell becomes "0". ma_dvi and bang_cuoc are
                        // overwritten on every row, not only on rows where they were blank.
                        kq = 1;
                        for (int i = 0; i < dt_gr_ctu.Rows.Count; i++)
                        {
                            for (int j = 0; j < dt_gr_ctu.Columns.Count; j++)
                            {
                                if (dt_gr_ctu.Rows[i][j].ToString() == "") dt_gr_ctu.Rows[i][j] = "0";
                            }
                            dt_gr_ctu.Rows[i]["ma_dvi"] = b_kt_dn.ma_dvi;
                            dt_gr_ctu.Rows[i]["bang_cuoc"] = b_ma_bcuoc;
                        }
                    }
                    // When the check gives 0, the method stops without any further message.
                    if (kq == 0) return;
                    ///
                    //tchinh do gio nhan
                    string b_cung_ngay = "K";
                    // Same-day handling is sent as "C" only when chk_ngay is both checked and
                    // visible.
                    if (chk_ngay.Checked & chk_ngay.Visible)
                        b_cung_ngay = "C";
                    ///
                    String b_xml = bang.bang_xml(dt_gr_ctu);
                    // This removes the escaped control character U+001F, which XML 1.0 does not
                    // allow even as a character reference.
                    b_xml = b_xml.Replace("&#x1F;", "");

                    int b_ngay_tn = 0;
                    // With slashes, the first 10 characters go to CNG_SO. Otherwise the text must
                    // start with digits in ddMMyyyy form. For example, "06102022..." gives "2022"
                    // + "10" + "06", which is 20221006.
                    if (ngay_nh.Text.Contains("/")) b_ngay_tn = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                    else
                    {
                        //06-10-2022 08:36:24
                        b_ngay_tn = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                    }

                    int b_so = 0;
                    try
                    {
                        // A tui_so value that is not a number is sent as 0.
                        b_so = int.Parse(tui_so.Text);
                    }
                    catch { }
                    string b_nt = ma_nt.Text;
                    string b_bsung = "0";
                    // b_bsung is "1" only for ids of 20 or more characters, because shorter ones
                    // were reset to "0" at the start.
                    if (b_so_id_sdbs != "0") b_bsung = "1";
                    // The four arrays differ only in two ways: whether s_sk_xml follows
                    // s_kgia_xml, and whether b_cung_ngay is appended. Each branch below passes
                    // the array that goes with the routine it names.
                    object[] b_tso1 = { b_xml, s_kgia_xml, b_ngay_tn, ten_ctu.Text, b_so_id_ctu, b_so, b_nt, b_da_duyet, b_bsung, b_knoi, gio_nh.Text };
                    object[] b_tso2 = { b_xml, s_kgia_xml, s_sk_xml, b_ngay_tn, ten_ctu.Text, b_so_id_ctu, b_so, b_nt, b_da_duyet, b_bsung, b_knoi, gio_nh.Text };
                    object[] b_tso3 = { b_xml, s_kgia_xml, b_ngay_tn, ten_ctu.Text, b_so_id_ctu, b_so, b_nt, b_da_duyet, b_bsung, b_knoi, gio_nh.Text, b_cung_ngay };
                    object[] b_tso4 = { b_xml, s_kgia_xml, s_sk_xml, b_ngay_tn, ten_ctu.Text, b_so_id_ctu, b_so, b_nt, b_da_duyet, b_bsung, b_knoi, gio_nh.Text, b_cung_ngay };
                    try
                    {
                        // Only units 210, 802–804, 540, 682, 450, 631, 620 and 430 send the
                        // so_kien XML. Units not listed here use the default same-day routine.
                        if (b_kt_dn.ma_dvi == "210" || b_kt_dn.ma_dvi == "802" || b_kt_dn.ma_dvi == "803"  || b_kt_dn.ma_dvi == "804")
                        {
                            dbsql.P_GOIHAM(b_tso4, "CPN_GD_BP_LUU_210_1");
                        }
                        else if (b_kt_dn.ma_dvi == "540" || b_kt_dn.ma_dvi == "682"
                            || b_kt_dn.ma_dvi == "450" || b_kt_dn.ma_dvi == "631" || b_kt_dn.ma_dvi == "620"
                            )
                        {
                            dbsql.P_GOIHAM(b_tso2, "CPN_GD_BP_LUU_SK");
                        }
                        else if (b_kt_dn.ma_dvi == "150")
                        {
                            dbsql.P_GOIHAM(b_tso1, "CPN_GD_BP_LUU_150");

                        }
                        else if (b_kt_dn.ma_dvi == "330")
                        {
                            dbsql.P_GOIHAM(b_tso3, "CPN_GD_BP_LUU_330");
                        }
                        else if (b_kt_dn.ma_dvi == "920")
                        {
                            dbsql.P_GOIHAM(b_tso3, "CPN_GD_BP_LUU_920");
                        }
                        else if (b_kt_dn.ma_dvi == "710")
                        {
                            dbsql.P_GOIHAM(b_tso3, "CPN_GD_BP_LUU_710");
                        }
                        else if (b_kt_dn.ma_dvi == "650")
                        {
                            dbsql.P_GOIHAM(b_tso3, "CPN_GD_BP_LUU_650");
                        }
                        else if (b_kt_dn.ma_dvi == "200")
                        {
                            dbsql.P_GOIHAM(b_tso3, "CPN_GD_BP_LUU_200");
                        }
                        else if (b_kt_dn.ma_dvi == "430")
                        {
                            dbsql.P_GOIHAM(b_tso4, "CPN_GD_BP_LUU_430");
                        }
                        else if (b_kt_dn.ma_dvi == "580")
                        {
                            dbsql.P_GOIHAM(b_tso3, "CPN_GD_BP_LUU_580");
                        }
                        else
                            dbsql.P_GOIHAM(b_tso3, "CPN_GD_BP_LUU_CUNG_NGAY");
                        //////
                        ///nếu là snappy thì update lộ trình
                        if(b_kt_dn.ma_dvi=="650")
                        {
                            for (int i = 0; i < dt_gr_ctu.Rows.Count; i++)
                            {
                                if (dt_gr_ctu.Rows[i]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                                {
                                    string b_so_bill = dt_gr_ctu.Rows[i]["so_hieu"].ToString();
                                    string b_so_id = dt_gr_ctu.Rows[i]["so_id"].ToString();
                                    string b_trang_thai = "Nhập văn phòng";
                                    string b_stt = "2";
                                    string b_ngay_ht = DateTime.Now.ToString ("dd/MM/yyyy HH:mm");
                                    string b_buu_cuc = "THN Hà nội";
                                    string k_kq_snappy = P_LO_TRINH(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
                                    
                                }
                            }
                        }

                        // The grid is cleared and se.b_dt_sk is set to null only after a
                        // successful save. b_so_id_ctu is set to "0", so the next save sends "0"
                        // for that parameter.
                        ultraDataSource1.Rows.Clear();
                        gr_lke.DataSource = ultraDataSource1;
                        Cthuvien.se.b_dt_sk = null;
                        P_LKE();
                        b_so_id_ctu = "0";
                        ///
                        button5.Focus();
                    }
                    catch (System.Data.SqlClient.SqlException v)
                    {
                        MessageBox.Show("loi: " + v.Message);
                    }
                    catch (Exception v)
                    {
                        MessageBox.Show("loi: " + v.Message);
                    }


                }
            }
        }
        /// <summary>
        /// Builds a new Express.snappy.norrodor for each call and returns the text of its
        /// snappy_lo_trinh call unchanged. The caller ignores the returned text.
        /// </summary>
        string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht,string b_buu_cuc,string b_so_id)
        {
            Express.snappy.norrodor b_api = new Express.snappy.norrodor();
            string kq_snappy = b_api.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
            return kq_snappy;
         

        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            // Clicking gr_ctu only calls CHUYEN_HANG with "0" and "0".
            CHUYEN_HANG("0", "0");
        }
    }
}
