/*
 * Saves, reloads, browses and deletes parcel vouchers on the form, passing data between the grids,
 * header controls, form fields and the shared static `se` session members. The save handler turns
 * the `gr_lke` grid into a DataTable and checks each row's required columns. It then normalises
 * the values, serialises the rows and the rate table from `se.dv_gt` to XML, and sends them with
 * the date, voucher name, bag number and currency to a stored procedure through `dbsql.P_GOIHAM`.
 * `CHUYEN_HANG` loads one voucher through `P_CTU_CT`, fills the header controls and the grid, and
 * sets `b_so_id_ctu`; the save and delete handlers then act on that id. Clicking `gr_ctu` or
 * moving through it with the arrow keys calls `CHUYEN_HANG`. After a successful save `b_so_id_ctu`
 * is reset to "0", so the next save is not tied to the voucher just written.
 */
using Cthuvien;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuameFen.Print;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;

namespace QuameFen.Forms.GD
{
    /// <summary>
    /// Summary description for giao_dich.
    /// </summary>
    public partial class giao_dich_elrotix : fnhap
    {
        #region Xu ly du lieu len luoi
        #region su kien
        /// <summary>
        /// Xu ly su kien nut nhan Save hoac Luu BSTT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // When `b_file_bstt` is 1 this handler refuses to save and sends the user to the Lưu
            // BSTT button. Nothing is validated or written in that case.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            // An id shorter than 20 characters is normalised to "0". While it is "0", the per-row
            // rate-table check below stays active and the edit flag sent to the stored procedure
            // is "0" rather than "1".
            if (b_so_id_sdbs.Length < 20)
            {
                b_so_id_sdbs = "0";
            }
            #region Xu ly du lieu
            #region Khia bao bien
            se.se_nsd b_se_nsd = se.Fse_KTRA();
            // The action code is "T" when `trang_thai` shows "Treo" (as `CHUYEN_HANG` sets it for
            // vouchers whose first row has `ma_tke` other than "0") and "D" otherwise. It picks
            // the fill branch before writing and is passed to the stored procedure.
            string b_hanh_dong = "D";
            if (trang_thai.Text == "Treo") b_hanh_dong = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }
            int i = 0;
            string bang_cuoc;
            DataTable dt_ten_dt = new DataTable();
            string b_kq_data;
            string b_kq_bp;
            #endregion
            #region Xu ly tren luoi
            // From here on, all edits are made on this DataTable copy of the grid, not on the grid
            // rows themselves.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            #region Kiem tra ma_kh
            // For unit "190" each `ma_kh` is passed through `P_HOI_MA_kh` before saving. This
            // mirrors `CHUYEN_HANG`, which passes `ma_kh` through `P_HOI_TEN_TAT` when loading for
            // the same unit.
            if (b_se_nsd.ma_dvi == "190")
            {
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ma_kh"] = P_HOI_MA_kh(dt.Rows[i]["ma_kh"].ToString());
                }
            }
            // Index of the last row, used to relax validation for that row. On an empty table it
            // is -1, the loops below do not run, and the empty-table check before writing stops
            // the save.
            int b_dong_cuoi = int.Parse(dt.Rows.Count.ToString());
            b_dong_cuoi = b_dong_cuoi - 1;
            #endregion
            for (i = 0; i < dt.Rows.Count; i++)
            {
                // Thousands separators are stripped, so a `kluong_qd` of "1,250" is stored as
                // "1250".
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                // A blank `so_kien` becomes "0", so the piece count is never sent empty.
                if (dt.Rows[i]["so_kien"].ToString().Trim() == "")
                {
                    dt.Rows[i]["so_kien"] = "0";
                }
                // Every row takes `ma_dvi_htai` from `tinh_gui`, whatever value the row was loaded
                // with.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                dt.Rows[i]["vung_sau"] = dt.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
                // With `chk_bill_td` unchecked, the last row is checked only if its `so_hieu` is
                // filled, so a trailing row with no bill number passes. Every other row, and every
                // row when the box is checked, needs `quan_huyen`, `dchi`, `dien_thoai` and `cod`.
                // The first empty field stops the save and reports a 1-based row number: with
                // three rows where row 2 lacks `dchi`, the message names row 2.
                if (!chk_bill_td.Checked)
                {
                    if (i == b_dong_cuoi)
                    {
                        if (dt.Rows[b_dong_cuoi]["so_hieu"].ToString() != "")
                        {
                            if (dt.Rows[i]["quan_huyen"].ToString() == "")
                            {
                                MessageBox.Show("loi:Chưa nhập quận huyện dòng " + (i + 1).ToString() + ":loi");
                                return;
                            }

                            if (dt.Rows[i]["dchi"].ToString() == "")
                            {
                                MessageBox.Show("loi:Chưa nhập địa chỉ dòng " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            if (dt.Rows[i]["dien_thoai"].ToString() == "")
                            {
                                MessageBox.Show("loi:Chưa nhập điện thoại người nhận dòng " + (i + 1).ToString() + ":loi");
                                return;
                            }

                            if (dt.Rows[i]["cod"].ToString() == "")
                            {
                                MessageBox.Show("loi:Chưa nhập cod bằng 0 dòng " + (i + 1).ToString() + ":loi");
                                return;
                            }
                        }
                    }
                    else
                    {


                        if (dt.Rows[i]["quan_huyen"].ToString() == "")
                        {
                            MessageBox.Show("loi:Chưa nhập quận huyện dòng " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        if (dt.Rows[i]["dchi"].ToString() == "")
                        {
                            MessageBox.Show("loi:Chưa nhập địa chỉ dòng " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        if (dt.Rows[i]["dien_thoai"].ToString() == "")
                        {
                            MessageBox.Show("loi:Chưa nhập điện thoại người nhận dòng " + (i + 1).ToString() + ":loi");
                            return;
                        }

                        if (dt.Rows[i]["cod"].ToString() == "")
                        {
                            MessageBox.Show("loi:Chưa nhập cod bằng 0 dòng " + (i + 1).ToString() + ":loi");
                            return;
                        }
                    }
                }
                else
                {
                    if (dt.Rows[i]["quan_huyen"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập quận huyện dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                    if (dt.Rows[i]["dchi"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập địa chỉ dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                    if (dt.Rows[i]["dien_thoai"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập điện thoại người nhận dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }

                    if (dt.Rows[i]["cod"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập cod bằng 0 dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                }
            }
            // Runs `bang.P_DON` on the `so_hieu` column only when `chk_bill_td` is unchecked, and
            // only after all rows have passed validation.
            if (!chk_bill_td.Checked)
            {
                bang.P_DON(ref dt, "so_hieu");
            }
            bang_cuoc = "";
            try
            {
                // Unless `FQL_KTRA("khai_thac")` returns "C", the rate table comes from
                // `ma_bcuoc`. For a "D" save with no edit id, every row's `bang_cuoc` must equal
                // it: the first mismatch names the bill, activates that row's `so_hieu` cell in
                // `gr_lke` and aborts. Any exception here, such as `ma_bcuoc` having no selection,
                // is swallowed and `bang_cuoc` stays empty.
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    if (b_hanh_dong == "D")
                    {

                        bang.P_DON(ref dt, "bang_cuoc");
                    }
                    if (b_hanh_dong == "D" & b_so_id_sdbs == "0")
                    {

                        for (i = 0; i < dt.Rows.Count; i++)
                        {

                            if (dt.Rows[i]["bang_cuoc"].ToString() != bang_cuoc)
                            {
                                MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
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
            catch
            { }
            // For these four `b_kieu_cty` codes, an empty or "0" rate table is replaced by
            // "TUPHAT" before it is written into rows.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650" || b_kieu_cty == "000")
            {
                if (bang_cuoc == "" || bang_cuoc == "0") bang_cuoc = "TUPHAT";
            }
            #endregion
            #region Khai bao ten chung tu
            // Builds the rate-table XML from a copy of `se.dv_gt`. If copying fails, for example
            // when `se.dv_gt` is null, a one-column, one-row placeholder is used instead. Rows of
            // `b_dt_dv_cd` are appended when present, column names are lowercased and the table is
            // named "kgia" before `bang.bang_xml` serialises it.
            dt_ten_dt = new DataTable();
            try
            {
                dt_ten_dt = se.dv_gt.Copy();
            }
            catch
            {
                dt_ten_dt.Columns.Add();
                dt_ten_dt.Rows.Add();
            }
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dt_ten_dt, b_dt_dv_cd);
            }
            catch
            { }
            bang.P_TENCOL_LOW(ref dt_ten_dt);
            dt_ten_dt.TableName = "kgia";
            b_kq_data = bang.bang_xml(dt_ten_dt);
            #endregion
            #region Lay bang dem so kien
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
                bang.P_BO_HANG(ref dt_so_kien, "so_id", "");
            }
            catch { }
            bang.P_TENCOL_LOW(ref dt_so_kien);
            dt_so_kien.TableName = "so_kien";
            b_kq_bp = bang.bang_xml(dt_so_kien);
            #endregion
            string b_ma_nsd = "";
            try
            {
                b_ma_nsd = dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch { }
            // The row table is named "bp" for serialisation. `ma_tke` is added here and set to "0"
            // on every row below. The four columns added by `P_THEM_COL` are dropped again before
            // the XML is built.
            dt.TableName = "bp";
            dt.Columns.Add("ma_tke", typeof(string));
            bang.P_THEM_COL(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
            #region Them cac truong ngay chung tu
            // `b_knoi` stays empty when `knoi` has no selection, because the exception is ignored.
            string b_knoi = "";
            try
            {
                b_knoi = knoi.SelectedValue.ToString();
            }
            catch { }

            // `tinh` is overwritten with `ma_tinh` when the currency is VND and `b_cuoc_qt_vnd` is
            // "K", or when `tn_qt` is "TN" and `b_cuoc_qt_vnd` is "C". Otherwise `tinh` keeps its
            // grid value. `ma_tinh` is removed right after, so the copy has to happen first.
            for (i = 0; i < dt.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();

                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();

                }
                dt.Rows[i]["ma_tke"] = "0";

            }
            bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");
            bang.P_BO_COT(ref dt, new string[] { "ma_tinh" });
            bang.P_BO_COT(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
            #endregion
            #region Ghi du lieu
            // A voucher with no rows is never written.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            int kt = 0;
            // On a "D" save, `ktra_th_bp` decides whether to continue. A zero result stops the
            // save without a message here. An exception is shown and leaves `kt` at 0, so nothing
            // is written. Rows whose `bang_cuoc` is empty or "0" then take the form's rate table,
            // and other rows keep their own.
            if (b_hanh_dong == "D")
            {
                #region Kiem tra
                try
                {
                    kt = ktra_th_bp(ref dt);
                }

                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi:" + ex.Message);
                }
                #endregion
                #region gan bang cuoc

                for (i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["bang_cuoc"].ToString() == "" || dt.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        dt.Rows[i]["bang_cuoc"] = bang_cuoc;
                    }
                }
                #endregion

            }
            else if (b_hanh_dong == "T")
            {
                // On a "T" save `ktra_th_bp` is skipped and `kt` is forced to 1. Every empty cell
                // in every column becomes "0", `ma_dvi` comes from the session user, and
                // `bang_cuoc` is overwritten on all rows, unlike "D", which only fills blanks.
                kt = 1;
                for (i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    for (int j = 0; j <= dt.Columns.Count - 1; j++)
                    {
                        if (dt.Rows[i][j].ToString() == "") dt.Rows[i][j] = "0";

                    }
                    dt.Rows[i]["ma_dvi"] = b_se_nsd.ma_dvi;
                    dt.Rows[i]["bang_cuoc"] = bang_cuoc;
                }
            }
            // `kt` is 0 only when the "D" check returned 0 or threw.
            if (kt == 0) return;

            string b_kq_chk = "K";
            if (chk_ngay.Checked && chk_ngay.Visible) b_kq_chk = "C";
            // The character reference `&#x1F;` (control character U+001F) is stripped from the
            // serialised XML before it is sent.
            string b_xml = bang.bang_xml(dt);
            b_xml = b_xml.Replace("&#x1F;", "");
            // Text containing "/" is parsed from its first 10 characters by `chuyen.CNG_SO`.
            // Otherwise the text is read as ddMMyyyy and rearranged into an integer yyyyMMdd,
            // taking characters 4–7, then 2–3, then 0–1. This is the reverse of how `CHUYEN_HANG`
            // writes `ngay_nh`.
            int ngay_ht = 0;
            if (ngay_nh.Text.Contains("/")) ngay_ht = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {

                ngay_ht = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));

            }
            // A bag number that does not parse as an int is sent as 0.
            int so_tui = 0;
            try
            {
                so_tui = int.Parse(tui_so.Text);
            }
            catch { }
            string ma_nt_nh = ma_nt.Text;

            // The edit flag is "1" whenever `b_so_id_sdbs` kept a full-length id, and "0"
            // otherwise.
            string b_so_id_sdbs_cn = "0";
            if (b_so_id_sdbs != "0") b_so_id_sdbs_cn = "1";
            // The element order must match the parameters of CPN_GD_BP_LUU_KVIET_1: row XML, rate
            // XML, date, voucher name, voucher id, bag number, currency, action, edit flag,
            // connection and time. `b_so_id_ctu` is "0" before any voucher is loaded and after
            // each successful save.
            object[] p = { b_xml, b_kq_data, ngay_ht, ten_ctu.Text, b_so_id_ctu, so_tui, ma_nt_nh, b_hanh_dong, b_so_id_sdbs_cn, b_knoi, gio_nh.Text };
            object[] p1 = { b_xml, b_kq_data, b_kq_bp, ngay_ht, ten_ctu.Text, b_so_id_ctu, so_tui, ma_nt_nh, b_hanh_dong, b_so_id_sdbs_cn, b_knoi, gio_nh.Text };
            object[] p2 = { b_xml, b_kq_data, ngay_ht, ten_ctu.Text, b_so_id_ctu, so_tui, ma_nt_nh, b_hanh_dong, b_so_id_sdbs_cn, b_knoi, gio_nh.Text,b_kq_chk };
            object[] p3 = { b_xml, b_kq_data, b_kq_bp, ngay_ht, ten_ctu.Text, b_so_id_ctu, so_tui, ma_nt_nh, b_hanh_dong, b_so_id_sdbs_cn, b_knoi, gio_nh.Text, b_kq_chk };

            // On success the grid is cleared and rebound, the session piece table is dropped, the
            // voucher list is refreshed and `b_so_id_ctu` returns to "0". That last step stops the
            // next save or delete from targeting the voucher just written. On any exception only a
            // message is shown and the grid keeps its rows for correction.
            try
            {
                dbsql.P_GOIHAM(p, "CPN_GD_BP_LUU_KVIET_1");
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                se.b_dt_sk = null;
                P_LKE();
                b_so_id_ctu = "0";
                b_nhap_file = 0;
                button5.Focus();
            }

            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }

            #endregion

            #endregion
        }
        #endregion

        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            return "";
        }
        #endregion
        #region CAC CHUC NANG BO SUNG
        /// <summary>
        /// CHUYEN HANG
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            // Passing "0" as the voucher id makes `CHUYEN_HANG` read the id from the active row of
            // `gr_ctu`.
            CHUYEN_HANG("0", "0");
        }
        /// <summary>
        /// Chuyen hang qua lai
        /// </summary>
        /// <param name="b_id_ctu"></param>
        /// <param name="b_so_id"></param>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            // Loading a voucher first resets edit state. It clears the session piece table, sets
            // the new-row counter and move flag, re-enables the field checkboxes and clears the
            // edit id. `b_nhap_kh` comes from the user's rights but is forced to "K" when
            // `ngay_nh` is before the fixed cut-off or when `FQL_HOI_Q("CPN","NBO","M")` returns
            // "C".
            se.se_nsd b_se_nsd = se.Fse_KTRA();
            #region Khai bao bien
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            HIEN_CHK();
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay_nh1 = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_nh1 < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            #endregion
            #region Xu ly

            try
            {
                gr_lke.Enabled = true;
                // With "0" the id comes from `gr_ctu.ActiveRow`. Of the DataSet returned by
                // `P_CTU_CT`, table 0 holds the voucher rows and header values, and table 2, when
                // it has rows, replaces the shared rate table `se.dv_gt`.
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds.Tables[0];
                try
                {
                    // The shared result and rate tables are emptied so that values from a
                    // previously loaded voucher cannot reach the next save. Errors, such as a null
                    // table, are ignored.
                    se.ket_qua.Rows.Clear();
                }
                catch
                { }
                try
                {
                    se.dv_gt.Rows.Clear();
                }
                catch
                { }
                DataTable dt1 = ds.Tables[1].Copy();
                bang.P_DON(ref dt1, "so_cod");
                // `chk_vat` follows the first row's `vat`, except for units 170, 171 and 640,
                // where it is forced on and locked.
                if (dt.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else
                    chk_vat.Checked = true;
                if (b_se_nsd.ma_dvi == "170" || b_se_nsd.ma_dvi == "171" || b_se_nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (ds.Tables[2].Rows.Count > 0)
                    se.dv_gt = ds.Tables[2].Copy();
                string ten_ctu2 = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }

                try
                {
                    string b_ma_nt = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = b_ma_nt;
                }
                catch { }
                ma_nt.Enabled = false;
                // The voucher status comes from the first row only: any `ma_tke` other than "0"
                // shows "Treo", which makes the next save a "T" action.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch { }

                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                // `ma_nt` and `gio_nh` are already copied to controls, so they are dropped before
                // binding. `dtt` is copied while `ma_tke` still exists so that rows can be
                // coloured afterwards. `ma_tke` is then removed from the bound table, and the save
                // handler adds it back.
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                DataTable dtt = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // USD vouchers get the pattern "###.###.###" plus ".##" for unit 231 or ".####"
                // otherwise, applied to the six money columns.
                if (ma_nt.Text == "USD")
                {
                    string b_fm = "###.###.###";
                    if (b_se_nsd.ma_dvi == "231")
                        b_fm = b_fm + ".##";
                    else
                        b_fm = b_fm + ".####";

                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fm;
                }

                // Each row gets `ch_ct` "0" and a fresh 1-based `stt`, so the loaded rows are
                // numbered 1..n whatever order they had in storage.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    if (b_se_nsd.ma_dvi == "190")
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                    dt.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                for (int i = 0; i < dtt.Rows.Count; i++)
                {
                    // Rows with a non-zero `ma_tke` are shown with a cyan background. The index
                    // `i` is used for both `dtt` and the grid rows, because both come from the
                    // same row order.
                    if (dtt.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }

                }


                // `gr_sua` is applied to the grid only for vouchers that are not "Treo".
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                // A voucher with more than one row locks currency, sending unit and sending
                // province. A single-row voucher unlocks them. Date, rate table and bag number are
                // editable in both cases.
                if (dt.Rows.Count > 1)
                {

                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                else
                {

                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = true;
                    tu_dvi.Enabled = true;
                    tinh_gui.Enabled = true;
                }
                ten_ctu.Text = ten_ctu2;
                // A first-row `tinh` of exactly two characters sets `tn_qt` to "QT", and any other
                // length sets "TN". The save handler reads this value to decide whether to copy
                // `ma_tinh` into `tinh`.
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();

                // `tinh_gui` changes only when the stored `ma_dvi_htai` is non-empty and not "0".
                // Whatever it shows is written back to every row on save.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string b_ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                // The stored yyyyMMdd value is rearranged into ddMMyyyy for `ngay_nh`, which is
                // the form the save handler parses when the text has no "/".
                ngay_nh.Text = b_ngay_ht.Substring(6, 2) + b_ngay_ht.Substring(4, 2) + b_ngay_ht.Substring(0, 4);
                // The shared `se.b_dt_dv` table is reloaded on every voucher load, then `CT_TREO`
                // runs. Units 740, 741 and 743 get `AN_HIEN_740` applied after the grid is filled.
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                if (b_se_nsd.ma_dvi == "740" || b_se_nsd.ma_dvi == "741" || b_se_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                // When customer entry is on, `ma_kh` cells become read-only, and `ten_ctu` stays
                // editable only for users with `FQL_HOI_Q("CPN","NBO","Q")` returning "C".
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else
                    {
                        ten_ctu.ReadOnly = true;
                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }
            }
            catch (Exception e)
            {
                // Any failure shows the full exception text. Controls set before the failure keep
                // their new values.
                MessageBox.Show(e.ToString());

            }
            #endregion
        }
        /// <summary>
        /// Ham an hien cac o nhap lieu theo quyen cua nguoi su dung
        /// </summary>
        private void AN_HIEN_520()
        {
            // Without the "Q" right, seven price and payment columns are disabled in the grid,
            // along with three entry controls. `b_nhap_kh` is set to "C" in both cases.
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.Disabled;
                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;
            }
            b_nhap_kh = "C";
        }
        /// <summary>
        /// An hien cac chuc nang theo ma kieu don vi 740
        /// </summary>
        private void AN_HIEN_740()
        {
            // Ticks four field checkboxes and disables `cuoc_chinh`. `HIEN_CHK`, called at the
            // start of each voucher load, enables `cuoc_chinh` again.
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        private void HIEN_CHK()
        {
            // Re-enables all 14 field checkboxes, undoing any disabling done by `AN_HIEN_740` or
            // `AN_HIEN_520` for an earlier voucher.
            bill_dtac.Enabled = true;
            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;
            kluong.Enabled = true;
            vung_sau.Enabled = true;
            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;
            dthu.Enabled = true;
            cod.Enabled = true;
            so_kien.Enabled = true;
        }
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down load the neighbouring voucher at once. The target index is clamped to
            // the first and last row, so pressing Down on the last row reloads that same voucher.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int i = gr_ctu.ActiveRow.Index;
                int n = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (i < n)
                        i = i + 1;
                }
                else
                {
                    if (i > 0)
                        i = i - 1;

                }
                b_so_id_ctu = (gr_ctu.Rows[i].Cells["so_id_ctu"].Value).ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }

        }
        #endregion
        /// <summary>
        /// XOA CTU
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button6_Click(object sender, EventArgs e)
        {
            // After the user confirms, the voucher held in `b_so_id_ctu` is deleted through
            // CPN_CTU_XOA, the list is refreshed and the grid is emptied. When no voucher is
            // loaded ("0"), nothing is called.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ",
                "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable dt = new DataTable();
                    object[] p = { b_so_id_ctu };
                    try
                    {
                        dbsql.P_GOIHAM(p, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);


                }
            }
            else
            {
                return;


            }
        }
        /// <summary>
        /// CHUYEN NGAY
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // A `CNG_SO` result of 30000101 is rejected and focus returns to the date field. Any
            // other value refreshes the voucher list and reloads the shared `se.b_dt_dv` and
            // `se.b_dt_dv_gt` tables for that date.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { b_ngay_ht, 2 }, "BP_MA_KGIA_LKE");
            }
        }
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's own prompt is replaced. `b_xoa_dong` "K" blocks every deletion; otherwise
            // a Yes/No prompt gives the number of selected parcels, and No cancels.
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult r = MessageBox.Show(
                 "Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?",
                 "Bỏ bưu phẩm",
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Question);
                if (DialogResult.No == r)
                    e.Cancel = true;
            }
        }

        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Row deletion in the voucher list is always cancelled, so vouchers can be removed
            // only through `button6_Click`.
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
    }
}
