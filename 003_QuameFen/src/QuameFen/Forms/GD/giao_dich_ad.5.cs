/*
 * Handles cell activation in the bill entry grid gr_lke and computes freight for its rows. When a
 * cell is activated and b_enter is set, the column key picks the work: the destination value list,
 * money formats and weight masks, recipient name and address dropdowns, or a freight
 * recalculation. cuoc_chinh1 prices the active row, and cuoc_chinh_dong prices a row chosen by
 * index, through P_CUOC_CHINH; each fills cuoc_chinh, bang_cuoc, cuoc_phat and cuoc_hx, keeps the
 * surcharge in b_phu_phi, then hands over to a total routine. cuoc_bs1 builds the extra charge
 * from services already recorded in Cthuvien.se.dv_gt, rates returned by P_CUOC_DV and the
 * b_tem_cuoc_cod values, and caches the returned service rows in b_dt_dv_cd. Form fields such as
 * b_enter, b_phu_phi, b_so_id_ctu, b_kluong_kg and the b_tem_* values carry state between these
 * methods.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs on every cell activation. Customer defaulting and the ch_ct flag apply every time,
        /// but the column-specific work runs only while b_enter is true. Any exception inside the
        /// switch is swallowed, so a failed step leaves the grid as it was.
        /// </summary>
        private void gr_lke_AfterCellActivate(Object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();


            // Key of the activated column; the switch below branches on it.
            string b_cot = gr_lke.ActiveCell.Column.Key;
            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();

            // For unit code "210", an empty customer code is replaced in both the cell and the
            // local copy, so the address and recipient lookups below use b_ma_kh_spx.
            if (b_nsd.ma_dvi == "210" & b_ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_ma_kh = b_ma_kh_spx;
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            if (b_enter)
            {
                try
                {
                    switch (b_cot)
                    {
                        case "tinh":
                            // Outside VND the province column gets the dr_den dropdown. In VND the
                            // value list is removed and the cell takes free entry.
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            //kiem tra qte

                            if (tn_qt.Visible)
                            {
                                // While tn_qt is visible it overrides the currency rule: "QT"
                                // attaches dr_den, and any other text clears the list.
                                if (tn_qt.Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }
                            break;

                        case "kluong":
                            // Only USD changes the money formats. Unit "231" gets "###.###.###.##"
                            // and every other unit gets "###.###.###.####". The same six columns
                            // are formatted again in cuoc_chinh1 when a priced row comes back in
                            // USD.
                            if (ma_nt.Text == "USD")
                            {
                                string b_format = "###.###.###";
                                if (b_nsd.ma_dvi == "231")
                                {
                                    b_format += ".##";
                                }
                                else
                                {
                                    b_format += ".####";
                                }
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                            }

                            try
                            {
                                // Both masks are reset to the integer base first, so the decimal
                                // suffix appended below replaces the old one and does not pile up
                                // over repeated activations.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = "nnn,nnn,nnn";


                                // The package type in loai_bp is looked up in b_dt_sp by its "ma"
                                // column, and "so_tp" gives the allowed decimal places. Values 1
                                // to 6 map to ".n" through ".nnnnnn", and any other value adds no
                                // decimals. Example: so_tp 3 gives the mask "nnn,nnn,nnn.nnn". If
                                // any step throws, the empty catch leaves the integer-only masks
                                // set just above.
                                int b_dong_nbh = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_so_tp = Int32.Parse(b_dt_sp.Rows[b_dong_nbh]["so_tp"].ToString());
                                string b_tp = "";
                                if (b_dong_nbh >= 0)
                                {

                                    if (b_so_tp == 1)
                                        b_tp = ".n";
                                    if (b_so_tp == 2)
                                        b_tp = ".nn";
                                    if (b_so_tp == 3)
                                        b_tp = ".nnn";
                                    if (b_so_tp == 4)
                                        b_tp = ".nnnn";
                                    if (b_so_tp == 5)
                                        b_tp = ".nnnnn";
                                    if (b_so_tp == 6)
                                        b_tp = ".nnnnnn";
                                }


                                Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                // Appended to the base mask reset at the start of this block.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += b_tp;
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput += b_tp;
                            }
                            catch
                            {

                            }

                            break;
                        case "dchi":
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit "631" loads nothing here, so dr_dchi_ct keeps whatever data
                                // source it had.
                                if (b_nsd.ma_dvi == "631")
                                {
                                    
                                }
                                else
                                {
                                    // Both cached lists are cleared. Only the address list for
                                    // customer b_ma_kh is then reloaded through CPN_DCHI_KH_LKE
                                    // and bound to dr_dchi_ct. Lookup errors are shown to the user
                                    // and not rethrown.
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(b_ma_kh, "CPN_DCHI_KH_LKE");

                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                               
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;

                        case "ten_kh":
                            try
                            {
                                if (b_nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    // Reloads the recipient names for the current customer through
                                    // CPN_TEN_NHAN_LKE into dr_ten_nhan. Unit "631" skips the
                                    // reload.
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(b_ma_kh, "CPN_TEN_NHAN_LKE");

                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                                
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;

                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // Main freight is priced only when the cell is blank or "0". An amount
                            // already entered or computed is not overwritten by entering the cell
                            // again.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;

                        case "cuoc_bs":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            break;

                        case "tong_cuoc":
                            if (cuoc_chinh.Checked == false)
                            {
                            }

                            if (cuoc_bs.Checked == false)
                            {
                            }
                            // The total is recomputed each time the total cell is activated.
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (cuoc_chinh.Checked == false)
                            {
                            }

                            if (cuoc_bs.Checked == false)
                            {
                            }

                            // On the note column, the total is recomputed only while the dthu
                            // checkbox is unchecked.
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;

                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // Remembers the bill number as it stood when the cell was entered,
                            // before any edit to it.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }


                }
                catch (Exception)
                {

                }

            }//end if b_enter
        }
        /// <summary>
        /// Sends customer, package type, province, district and the tu_dvi origin, in that order,
        /// to CPN_HOI_PPNL. The array order must match what that lookup expects. Errors are only
        /// shown to the user.
        /// </summary>
        private void P_HOI_PPNL()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;

            string b_tu_dvi = tu_dvi.Text;
            object[] b_tpdo =
            {
                b_ma_kh,
                b_bp,
                b_tinh,
                b_huyen,
                b_tu_dvi
            };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b_tpdo, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Answers "C" only when the first cell of the first returned row is "C". Any exception,
        /// including an empty result where Rows[0] fails, yields "K".
        /// </summary>
        private string P_HOI_PPNL_DV()
        {
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] b_tpdo =
            {
                b_ma_kh
            };
            string b_kq = "K";
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b_tpdo, "CPN_HOI_PPNL_DV");

                if (b_dt.Rows[0][0].ToString() == "C")
                {
                    b_kq = "C";
                }
            }
            catch (Exception)
            {
                b_kq = "K";
            }

            return b_kq;
        }

        /// <summary>
        /// Answers "C" when the customer's first result cell is "C". An empty result gives "K"
        /// without error because of the row-count check, and a failed lookup is shown to the user
        /// and also gives "K". cuoc_chinh1 reads "C" as meaning the returned rate includes VAT.
        /// </summary>
        private string P_HOI_GOM_VAT()
        {
            string b_kq = "K";
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] b_tpdo =
            {
                b_ma_kh
            };

            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b_tpdo, "CPN_HOI_GOM_VAT");
                if (b_dt.Rows.Count > 0)
                {
                    if (b_dt.Rows[0][0].ToString() == "C")
                    {
                        b_kq = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return b_kq;
        }

        /// <summary>
        /// Prices main freight for the active row: it builds the weight, currency flag, district
        /// and rate table code, calls P_CUOC_CHINH, checks the result and writes the row cells.
        /// Every early return skips tong_cuoc1 at the end.
        /// </summary>
        private void cuoc_chinh1()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Strips mask placeholders and thousands separators, so "1,250__" becomes "1250".
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // When b_kluong_kg is "1" the weight is multiplied by 1000, so "1.25" becomes "1250".
            if (b_kluong_kg == "1")
            {
                b_kl = (Double.Parse(b_kl) * 1000).ToString();
            }
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            // For unit "210" the weight used is the larger of the entered weight and the sum of
            // kluong × so_luong over the cached rows of Cthuvien.se.b_dt_sk with this so_id.
            // Example: rows 200×3 and 150×2 sum to 900, which replaces an entered 800.
            if (b_nsd.ma_dvi == "210")
            {
                string b_so_id_sk = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                Int32 b_kl_sk = 0;

                DataTable b_dt_sk_con = null;
                int b_sk_con = -1;
                try
                {
                    // Rows for this so_id come from the cache when it already has them. Otherwise
                    // they are fetched through CPN_SK_XEM, but only when the so_id exceeds
                    // 100,000.
                    b_sk_con = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", b_so_id_sk);
                }
                catch { }

                if (b_sk_con >= 0)
                {
                    b_dt_sk_con = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", b_so_id_sk);
                }
                else
                {
                    if (System.Double.Parse(b_so_id_sk) > (100 * 1000))
                    {
                        try
                        {
                            object[] b_tpdo = { b_so_id_sk };
                            b_dt_sk_con = dbsql.Fdt_LKE(b_tpdo, "CPN_SK_XEM");
                        }
                        catch
                        {
                        }
                    }
                }


                try
                {
                    // Removes this so_id's old rows from the cache and appends the current set, so
                    // each so_id is held once. If either step throws, the cache becomes a copy of
                    // the current set when there is one.
                    Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", b_so_id_sk);
                    Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, b_dt_sk_con);
                }
                catch
                {
                    if (b_dt_sk_con != null)
                    {
                        Cthuvien.se.b_dt_sk = b_dt_sk_con.Copy();
                    }
                }

                try
                {
                    for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id_sk)
                        {
                            // A value that does not parse as an integer ends the loop through the
                            // empty catch, and the sum gathered up to that point is kept.
                            b_kl_sk = b_kl_sk + Int32.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * Int32.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }

                if (b_kl_sk > Int32.Parse(b_kl))
                {
                    b_kl = b_kl_sk.ToString();
                }
            }



            Int32 b_loaitien;
            // b_loaitien is sent as the international/foreign-currency flag. It is 1 for USD or
            // when the visible tn_qt reads "QT", and 0 otherwise.
            if (ma_nt.Text == "USD")
                b_loaitien = 1;
            else
                b_loaitien = 0;

            if (tn_qt.Text == "QT" & tn_qt.Visible) b_loaitien = 1;

            String b_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;

            int b_huyen = 0;
            try
            {
                // A district that does not convert aborts pricing with a message, and the row's
                // freight cells stay as they were.
                b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            String b_ma_bcuoc = "";
            // With chk_dtac checked, the rate table comes from the ma_bcuoc combo, or "0" when
            // nothing is selected. Otherwise it comes from the row's own bang_cuoc cell.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_ma_bcuoc = "0";
                }

            }
            else
            {
                b_ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    //Neu la nhap moi se luon tinhd lai theo bieu mac dinh
                    b_ma_bcuoc = "";
                }
            }
            catch
            {
            }

            // Under the same khai_thac/new-document condition, a row that already carries a
            // non-empty, non-"0" bang_cuoc gets it back. So the default tariff is used only for
            // rows without their own code. Example: bang_cuoc "5" keeps "5", while "0" keeps "".
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }


            // Zeroed before the lookup, so a failed or aborted pricing leaves 0 rather than the
            // previous amount.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;

            string b_gui_tu = tinh_gui.Text;
            Int32 b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

            try
            {

                // Columns read from the result: [0] main freight, [1] cuoc_phat, [2] surcharge
                // into b_phu_phi, [4] cuoc_hx, and "ma_nt". An empty table from a failed lookup
                // makes Rows[0] throw into the catch below.
                DataTable b_cc = P_CUOC_CHINH(1, b_ma_kh, b_ma_bcuoc, b_bp, b_kl, b_tinh, b_huyen, b_loaitien, b_gui_tu, b_ngay_ht);

                // The first grid row sets the form currency from the result, defaulting to "VND"
                // when it is blank.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = b_cc.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "")
                        ma_nt.Text = "VND";
                }



                int b_so_dong = 0;
                try
                {
                    b_so_dong = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }

                // For these units, row 0 sets the currency. A later row priced in a different
                // currency is refused with a message before any freight is written, so one
                // document keeps one currency.
                if (b_nsd.ma_dvi == "270" ||
                    b_nsd.ma_dvi == "490" ||
                    b_nsd.ma_dvi == "320" ||
                    b_nsd.ma_dvi == "680" ||
                    b_nsd.ma_dvi == "681" ||
                    b_nsd.ma_dvi == "682" ||
                    b_nsd.ma_dvi == "683" ||
                    b_nsd.ma_dvi == "684" ||
                    b_nsd.ma_dvi == "685" ||
                    b_nsd.ma_dvi == "686" ||
                    b_nsd.ma_dvi == "687" ||
                    b_nsd.ma_dvi == "688")
                {

                    if (b_so_dong == 0)
                    {
                        ma_nt.Text = b_cc.Rows[0]["ma_nt"].ToString();
                    }


                    if (b_so_dong > 0)
                    {
                        if (ma_nt.Text != b_cc.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }

                    if (b_cc.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string b_format = "###.###.###";
                        if (b_nsd.ma_dvi == "231")
                        {
                            b_format += ".##";
                        }
                        else
                        {
                            b_format += ".####";
                        }
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                    }
                }

                // A zero main freight counts as an undeclared tariff and aborts, leaving the cell
                // at 0. Unit "250" with the listed customers, and the listed units, skip this
                // check and accept 0.
                if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" ||
                                          b_ma_kh == "TTCM" ||
                                          b_ma_kh == "TTHCM" ||
                                              b_ma_kh == "TTBG" ||
                                              b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    if (b_nsd.ma_dvi == "520" ||
                        b_nsd.ma_dvi == "720" ||
                        b_nsd.ma_dvi == "740" ||
                        b_nsd.ma_dvi == "741" ||
                        b_nsd.ma_dvi == "150" ||
                        b_nsd.ma_dvi == "641" ||
                        b_nsd.ma_dvi == "320" ||
                        b_nsd.ma_dvi == "540" ||
                        b_nsd.ma_dvi == "330" ||
                        b_nsd.ma_dvi == "310" ||
                        b_nsd.ma_dvi == "631" ||
                        b_nsd.ma_dvi == "160")
                    {
                    }
                    else
                    {
                        if (b_cc.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }

                }

                // For VAT-inclusive customers the rate is divided by 1.1 and rounded to a whole
                // amount. Example: 110,000 becomes 100,000, and 55,555 becomes 50,505.
                if (P_HOI_GOM_VAT() == "C")
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(Double.Parse(b_cc.Rows[0][0].ToString()) / 1.1,0);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_bcuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cc.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_cc.Rows[0][4].ToString();
                    b_phu_phi = Cthuvien.chuyen.OBJ_N(b_cc.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = b_cc.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_bcuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cc.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_cc.Rows[0][4].ToString();
                    b_phu_phi = Cthuvien.chuyen.OBJ_N(b_cc.Rows[0][2].ToString());
                }
            }
            catch (SqlException ex)
            {
                // Lấy ra lỗi
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                // Lấy ra lỗi
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                return;
            }

            // Reached only when pricing succeeded, so the total is refreshed after every field of
            // the row is filled.
            tong_cuoc1();
        }//end cuoc_chinh

        /// <summary>
        /// Same pricing for the row at index b_dong, with some differences. There is no unit "210"
        /// weight aggregation, no VAT division and no currency check or formatting. The currency
        /// flag reads ma_nt alone. Whenever khai_thac is "C" the rate code is cleared and not
        /// restored from the cell. The list of units exempt from the zero check is shorter.
        /// </summary>
        private void cuoc_chinh_dong(Int32 b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            if (b_kluong_kg == "1")
            {
                b_kl = (Double.Parse(b_kl) * 1000).ToString();
            }
            Int32 b_loaitien;
            if (ma_nt.Text == "USD")
                b_loaitien = 1;
            else
                b_loaitien = 0;

            String b_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;

            int b_huyen = 0;
            try
            {
                b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            String b_ma_bcuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_ma_bcuoc = "0";
                }

            }
            else
            {
                b_ma_bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // The blank code is kept here regardless of b_so_id_ctu or of any bang_cuoc
                // already on the row.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    //Neu la nhap moi se luon tinhd lai theo bieu mac dinh
                    b_ma_bcuoc = "";
                }
            }
            catch
            {
            }



            // Zeroed first, so any abort below leaves 0 in this row's main freight.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            string b_gui_tu = tinh_gui.Text;
            Int32 b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                DataTable b_cc = P_CUOC_CHINH(1, b_ma_kh, b_ma_bcuoc, b_bp, b_kl, b_tinh, b_huyen, b_loaitien, b_gui_tu, b_ngay_ht);

                if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" ||
                                          b_ma_kh == "TTCM" ||
                                          b_ma_kh == "TTHCM" ||
                                              b_ma_kh == "TTBG" ||
                                              b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    if (b_nsd.ma_dvi == "520" ||
                    b_nsd.ma_dvi == "740" ||
                        b_nsd.ma_dvi == "741" ||
                    b_nsd.ma_dvi == "641" ||
                    b_nsd.ma_dvi == "320")
                    {
                    }
                    else
                    {
                        // Zero freight aborts with the same message as cuoc_chinh1, and the row
                        // total is then not recomputed.
                        if (b_cc.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }

                }

                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = b_cc.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cc.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = b_cc.Rows[0][4].ToString();

                // b_phu_phi is shared form state, so it ends up holding the surcharge of the last
                // row priced.
                b_phu_phi = Cthuvien.chuyen.OBJ_N(b_cc.Rows[0][2].ToString());
            }
            catch (SqlException ex)
            {
                // Lấy ra lỗi
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                // Lấy ra lỗi
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                return;
            }


            // Totals are refreshed for the same row index, not the active row.
            tong_cuoc_dong(b_dong);
        }

        /// <summary>
        /// Packs the ten pricing inputs in the order the CPN_GTRI_CUOC_CHINH_1 lookup receives
        /// them. A failed lookup is shown to the user and returns an empty table with no rows,
        /// which callers meet as an exception on Rows[0].
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu,
            string b_ma_kh,
            string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, Int32 b_huyen, Int32 b_qte, string b_gui_tu, Int32 b_ngay_ht)
        {
            object[] b_tpcc =
            {
                b_kieu,
                b_ma_kh,
                b_ma_dtac,
                b_loai_bp,
                b_kl,
                b_tinh,
                b_huyen,
                b_qte,
                b_gui_tu,
                b_ngay_ht
            };

            DataTable b_dtcc = new DataTable();
            try
            {
                b_dtcc = dbsql.Fdt_LKE(b_tpcc, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception Q)
            {
                MessageBox.Show(Q.Message);
            }
            return b_dtcc;
        }

        /// <summary>
        /// Prices the extra services listed in b_dv. Both parameter arrays send 2 as their first
        /// value and differ only by the trailing b_ngay_ht.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu,
            string b_ma_kh,
            string b_ma_dtac, string b_dv, string b_kl, string b_tinh, Int32 b_huyen, Int32 b_qte, string b_kgia, string b_cchinh, string b_noi_gui, Int32 b_ngay_ht)
        {
            object[] b_tp1 =
            {
                2,
                b_ma_kh,
                b_ma_dtac,
                b_dv,
                b_kl,
                b_tinh,
                b_huyen,
                b_qte,
                b_kgia,
                b_cchinh,
                b_noi_gui
            };

            object[] b_tp2 =
            {
                2,
                b_ma_kh,
                b_ma_dtac,
                b_dv,
                b_kl,
                b_tinh,
                b_huyen,
                b_qte,
                b_kgia,
                b_cchinh,
                b_noi_gui,
                b_ngay_ht
            };
            DataTable b_dtdv = new DataTable();
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            try
            {
                // A blank service list returns an empty table with no columns. Unit "520" uses
                // CPN_GTRI_CUOC_DV_LS with the date, and every other unit uses CPN_GTRI_CUOC_DV_1
                // without it.
                if (b_dv.Trim() != "")
                {
                    if(b_nsd.ma_dvi == "520")
                        b_dtdv = dbsql.Fdt_LKE(b_tp2, "CPN_GTRI_CUOC_DV_LS");
                    else
                        b_dtdv = dbsql.Fdt_LKE(b_tp1, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception Q)
            {
                // On failure the result becomes a single-column "loi" table holding the message.
                // cuoc_bs1 detects this by Columns.Count == 1.
                b_dtdv.Columns.Add("loi");
                b_dtdv.Rows.Add();
                b_dtdv.Rows[0][0] = Q.Message;
            }
            return b_dtdv;
        }

        /// <summary>
        /// Computes the extra charge for the active row into cuoc_bs, and the matching cuoc_dtac
        /// total into cuoc_phat_bs.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

                Double b_cuoc_bs = 0;
                Double b_cuoc_bs_dtac = 0;
                Double b_cuoc_dv = 0;
                Double b_cuoc_dv_dtac = 0;
                DataTable b_dt_dv = new DataTable();

                string b_bs = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            // Services already recorded in dv_gt for this bill number add their
                            // cuoc and cuoc_dtac directly. Their codes are then removed from the
                            // service list so they are not priced twice. Each code is used as a
                            // regex pattern.
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_dv += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_bs = System.Text.RegularExpressions.Regex.Replace(b_bs, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_dv_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Tidies the list after removals. Example: "A,B,C" without B becomes
                        // "A,,C" and then "A,C", and ",B" becomes "B". When nothing is left,
                        // Substring throws into the empty catch and b_bs stays "", which skips the
                        // lookup below.
                        b_bs = System.Text.RegularExpressions.Regex.Replace(b_bs, ",,", ",");
                        if (b_bs.Substring(0, 1) == ",") b_bs = b_bs.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }

                if (b_bs.Trim() != "")
                {
                    string b_ma_bcuoc = "";
                    try
                    {
                        // Here the rate table always comes from the combo, whatever chk_dtac says,
                        // and is blank when nothing is selected.
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            //Neu la nhap moi se luon tinhd lai theo bieu mac dinh
                            b_ma_bcuoc = "";
                        }
                    }
                    catch
                    {
                    }

                    // Only thousands separators are removed here, then the same ×1000 rule as
                    // cuoc_chinh1 applies.
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        b_kl = (Double.Parse(b_kl) * 1000).ToString();
                    }
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;

                    Int32 b_huyen = 0;
                    // The district flag is 1 only when the text is exactly "1", and 0 otherwise.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;

                    Int32 b_tien_nt = 0;
                    string b_dich_vu = b_bs;
                    // Any currency other than VND sets the flag to 1.
                    if (ma_nt.Text != "VND") b_tien_nt = 1;

                    // Cleared at the start of pricing. It is set to "loi" only when the service
                    // lookup throws, so callers can tell a failed run.
                    b_loi_dv = "";

                    string b_gui_tu = tinh_gui.Text;

                    Int32 b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                    try
                    {

                        if (b_dich_vu.Trim() != "")
                        {
                            // The current main freight and a kgia of "0" are passed in, so the
                            // service rates are priced against the main freight already on the
                            // row.
                            string b_cc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            b_dt_dv = P_CUOC_DV(2,
                                b_ma_kh,
                                b_ma_bcuoc,
                                b_dich_vu,
                                b_kl,
                                b_tinh,
                                b_huyen,
                                b_tien_nt,
                                "0",
                                b_cc,
                                b_gui_tu,
                                b_ngay_ht);

                            // A single-column result is the error table from P_CUOC_DV. Unit "220"
                            // skips the message and continues, and every other unit shows it and
                            // stops before touching cuoc_bs.
                            if (b_dt_dv.Columns.Count == 1)
                            {
                                if (b_nsd.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(b_dt_dv.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Sums the returned service charges, keeps them in the
                                // b_tem_cuoc_dv fields, and tags every row with this bill number
                                // and kgia "0" before caching.
                                b_cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(b_dt_dv, "cuoc");
                                b_cuoc_bs_dtac = Cthuvien.bang.Fn_TIM_TONG(b_dt_dv, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc_bs;
                                b_tem_cuoc_dv_dtac = b_cuoc_bs_dtac;
                                Cthuvien.bang.P_THEM_COL(ref b_dt_dv, "so_hieu", b_so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref b_dt_dv, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception Q)
                    {
                        MessageBox.Show(Q.Message);
                        b_loi_dv = "loi";
                        return;
                    }

                    try
                    {
                        // Replaces this bill's rows in b_dt_dv_cd with the new ones. If that
                        // throws, the cache becomes a copy of just these rows.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt_dv);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt_dv.Copy();
                    }

                }
                else b_cuoc_bs = 0;

                // The b_tem_cuoc_cod and b_tem_cuoc_cod_dtac values added below are read after
                // this call.
                tinh_cuoc_cod_tem();

                //hoi_ppnl_cung_cap
                if (P_HOI_PPNL_DV() == "C")
                {
                }

                // Extra charge = recorded services + b_tem_cuoc_cod + looked-up services. Example:
                // 5,000 + 10,000 + 20,000 = 35,000. The cuoc_dtac side is built the same way.
                b_cuoc_dv = b_cuoc_dv + b_tem_cuoc_cod;
                b_cuoc_dv_dtac = b_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                b_cuoc_bs = b_cuoc_dv + b_cuoc_bs;
                b_cuoc_bs_dtac = b_cuoc_dv_dtac + b_cuoc_bs_dtac;

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_bs_dtac;
            }
            catch (Exception ex)
            {
                // Any unexpected error zeroes cuoc_bs, and cuoc_phat_bs keeps its previous value.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
    }
}
