/*
 * Computes charge values for rows of the gr_lke grid. It gathers inputs from a row's cells and
 * from form controls, packs them into object arrays, and hands them to dbsql.Fdt_LKE under names
 * such as CPN_GTRI_CUOC_CHINH_1 and CPN_GTRI_CUOC_DV_1. cuoc_chinh1 and cuoc_chinh_dong go through
 * P_CUOC_CHINH to fill cuoc_chinh, bang_cuoc, cuoc_phat and cuoc_hx, then call tong_cuoc1 or
 * tong_cuoc_dong. cuoc_bs1 and cuoc_bs_temp price the codes listed in vung_sau through P_CUOC_DV.
 * The fields b_phu_phi, b_tem_cuoc_dv, b_tem_cuoc_dv_dtac, b_loi_dv and b_dt_dv_cd carry results
 * between calls, and several paths read gr_lke.ActiveRow, so a row must be active first.
 */
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing.Text;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        #region Method
        

        /// <summary>
        /// Sends the active row's ma_kh, loai_bp, tinh and huyen plus the tinh_gui text, in that
        /// order, under CPN_HOI_PPNL. It stores the first cell of the first result row in
        /// b_phu_phi, but only while b_phu_phi is still 0, so a value already set by a charge
        /// lookup is kept. Nothing is returned; a failed lookup shows the exception message.
        /// </summary>
        private void P_HOI_PPNL()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // When b_nsd.ma_dvi is 190, the value returned by P_HOI_MA_kh is sent in place of the
            // cell text; other units send the cell text as it is.
            if (b_nsd.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;            
            string b_gui_tu = tinh_gui.Text;
            // The position of each value in this array is the order in which it reaches Fdt_LKE,
            // so reordering entries changes which value lands in which slot.
            object[] p = new object[]
                {
                     b_ma_kh,b_lbp,b_tinh,b_huyen,b_gui_tu
                };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                    try
                    {
                        // An empty result makes Rows[0] throw, and so does a non-integer cell. The
                        // inner catch absorbs both, so b_phu_phi stays 0 and no message is shown.
                        b_phu_phi = Int32.Parse(b_dt.Rows[0][0].ToString());
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }            
        }

        /// <summary>
        /// Prices the active row. It collects ma_kh, kluong, tinh, huyen, loai_bp and a code
        /// b_ma_dc, calls P_CUOC_CHINH with kind 1, and writes columns 0, 1 and 4 of the first
        /// result row into cuoc_chinh, cuoc_phat and cuoc_hx and column 2 into b_phu_phi, then
        /// calls tong_cuoc1. An invalid huyen returns before cuoc_chinh is touched. Every later
        /// early return leaves cuoc_chinh at 0 and skips tong_cuoc1.
        /// </summary>
        private void cuoc_chinh1()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (b_nsd.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            // Underscores and commas are stripped so the text parses as a number; for example,
            // "1,250_" becomes "1250".
            string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // When b_kluong_kg is "1", the typed weight is multiplied by 1000 before it is sent,
            // so 1.5 becomes 1500; otherwise it is sent as typed.
            if (b_kluong_kg == "1")
            {
                b_kluong = (Double.Parse(b_kluong) * 1000).ToString();
            }
            // For ma_dvi 210, the weight sent is raised to at least the sum of kluong × so_luong
            // over the se.b_dt_sk rows with this so_id. For example, rows 300×2 and 500×1 give
            // 1100, so a typed 800 becomes 1100 while a typed 1200 stays.
            if (b_nsd.ma_dvi == "210")
            {
                string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_tong_kl = 0;
                DataTable b_dt_kien = null;
                int b_hang = -1;
                try
                {
                    // Any exception from Fi_TIM_ROW leaves b_hang at -1, which sends control to
                    // the fetch branch.
                    b_hang = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
                }
                catch { }
                if (b_hang >= 0)
                {
                    // Rows for this so_id already held in se.b_dt_sk are taken from there, and no
                    // fetch is made.
                    b_dt_kien = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                }
                else if (Double.Parse(b_so_id) > 100000)
                {
                    // Only so_id values above 100000 are fetched through CPN_SK_XEM. A smaller id
                    // that was not found locally leaves b_dt_kien null, so the weight sum below
                    // uses only whatever se.b_dt_sk already holds.
                    try
                    {
                        object[] p = new object[] { b_so_id };
                        b_dt_kien = dbsql.Fdt_LKE(p, "CPN_SK_XEM");
                    }
                    catch { }
                }
                try
                {
                    // Existing rows for this so_id are removed before b_dt_kien is appended, so
                    // the table keeps one set per so_id. If either call throws, a non-null
                    // b_dt_kien replaces the whole table with a copy of itself.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, b_dt_kien);
                }
                catch
                {
                    if (b_dt_kien != null)
                    {
                        se.b_dt_sk = b_dt_kien.Copy();
                    }
                }
                try
                {
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
                        {
                            // A row whose kluong or so_luong is not an integer ends the loop
                            // through the empty catch, and the sum gathered up to that row is
                            // kept.
                            b_tong_kl += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                if (b_tong_kl > int.Parse(b_kluong))
                {
                    b_kluong = b_tong_kl.ToString();
                }
            }
            // b_qte is 1 when ma_nt reads USD, or when tn_qt reads QT and is visible; otherwise it
            // is 0.
            int b_qte = 0;
            if (ma_nt.Text == "USD") b_qte = 1;
            if (tn_qt.Text == "QT" & tn_qt.Visible == true) b_qte = 1;
            string b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                // huyen must convert through chuyen.OBJ_I. On failure a message is shown and the
                // method returns, leaving every cell of the row unchanged.
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_ma_dc = "";
            // With chk_dtac checked, the code comes from the ma_bcuoc selection. A null
            // SelectedValue throws on ToString, and the catch turns that into "0". Without the
            // check box, the row's own bang_cuoc value is used.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_dc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { b_ma_dc = "0"; }
            }
            else
            {
                b_ma_dc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When khai_thac reports C and b_so_id_ctu is "0", the code is emptied. The next
                // block then puts back the row's bang_cuoc whenever that cell is neither "0" nor
                // empty, so the code only stays empty when the row has none.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_dc = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_dc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // Reset before the lookup, so any failure that follows leaves 0 rather than the
            // previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            //bat Cuoc chinh
            try
            {
                // If P_CUOC_CHINH hits an exception, it shows the message and returns an empty
                // table. Rows[0] then throws here, so the user sees a second message from the
                // general handler below.
                DataTable b_dt_cc = P_CUOC_CHINH(1, b_ma_kh, b_ma_dc, b_lbp, b_kluong, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
                // Only the first grid row sets ma_nt from the result, and only when the result
                // says VND or USD; an ma_nt left empty defaults to VND.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    if (b_dt_cc.Rows[0]["ma_nt"].ToString() == "VND" || b_dt_cc.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        ma_nt.Text = b_dt_cc.Rows[0]["ma_nt"].ToString();
                    }
                    if (ma_nt.Text == "")
                        ma_nt.Text = "VND";
                }
                int b_dong = 0;
                try
                {
                    // With no active cell, b_dong stays 0 and the row is treated like the first
                    // one.
                    b_dong = gr_lke.ActiveCell.Row.Index;
                }
                catch { }
                // For these ma_dvi values, row 0 takes the result's currency into ma_nt. A later
                // row whose result currency differs from ma_nt is refused with a message and a
                // return. A USD result also sets the display format of the six money columns.
                if (b_nsd.ma_dvi == "270" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "491" || b_nsd.ma_dvi == "320"
                    || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683"
                    || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685"
                    || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688"
                    )
                {
                    if (b_dong == 0)
                    {
                        ma_nt.Text = b_dt_cc.Rows[0]["ma_nt"].ToString();
                    }
                    if (b_dong > 0)
                    {
                        if (ma_nt.Text != b_dt_cc.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :" + "loi");
                            return;
                        }
                    }
                    if (b_dt_cc.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        String kdl = "###.###.###";
                        if (b_nsd.ma_dvi == "231")
                            kdl += ".##";
                        else kdl += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = kdl;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = kdl;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = kdl;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = kdl;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = kdl;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = kdl;
                    }
                }
                if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                { }
                else
                {
                }
                // When P_HOI_GOM_VAT reports C, the first result cell is divided by 1.1 and
                // rounded to a whole number before it is stored; for example, 110000 becomes
                // 100000. That lookup uses the row's ma_kh cell, not the b_ma_kh that may have
                // been mapped for 190.
                if (P_HOI_GOM_VAT() == "C")
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(Double.Parse(b_dt_cc.Rows[0][0].ToString()) / 1.1, 0);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_dc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_dt_cc.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_dt_cc.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(b_dt_cc.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = b_dt_cc.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_dc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_dt_cc.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_dt_cc.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(b_dt_cc.Rows[0][2].ToString());
                }
                b_phu_phi = chuyen.OBJ_N(b_dt_cc.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both handlers show the message and return, so tong_cuoc1 runs only when the
                // lookup and all the cell writes succeed.
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc1();
        }
        
        /// <summary>
        /// Returns "C" only when the first cell of the first row that CPN_HOI_GOM_VAT gives for the
        /// active row's ma_kh is "C". It returns "K" in every other case, including no rows or an
        /// exception, which also shows a message.
        /// </summary>
        private string P_HOI_GOM_VAT()
        {
            string b_vat = "K";
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] p = new object[]
                {
                    b_ma_kh
                };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(p, "CPN_HOI_GOM_VAT");
                if (b_dt.Rows.Count > 0)
                {
                    if (b_dt.Rows[0][0].ToString() == "C")
                    {
                        b_vat = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return b_vat;
        }

        /// <summary>
        /// Applies the same "C"/"K" rule as the parameterless overload, but takes ma_kh as an
        /// argument and queries CPN_HOI_VAT instead.
        /// </summary>
        private string P_HOI_GOM_VAT(string b_ma_kh)
        {
            string b_vat = "K";
            object[] p = new object[]
                {
                    b_ma_kh
                };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(p, "CPN_HOI_VAT");
                if (b_dt.Rows.Count > 0)
                {
                    if (b_dt.Rows[0][0].ToString() == "C")
                    {
                        b_vat = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return b_vat;
        }

        /// <summary>
        /// Works like cuoc_chinh1 but for gr_lke.Rows[b_dong], and ends with tong_cuoc_dong instead
        /// of tong_cuoc1. It skips the 190 ma_kh mapping, the 210 weight sum, the tn_qt check,
        /// every change to ma_nt or the formats, and the 1.1 division. An invalid huyen returns
        /// before cuoc_chinh is reset.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            #region
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            se.se_nsd b_nsd = se.Fse_KTRA();
            // Uses the same kilogram scaling as cuoc_chinh1, so "2" becomes "2000" when
            // b_kluong_kg is "1".
            if (b_kluong_kg == "1")
            {
                b_kluong = (Double.Parse(b_kluong) * 1000).ToString();
            }
            int b_qte = 0;
            if (ma_nt.Text == "USD") b_qte = 1;
            string b_lbp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_ma_dc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_dc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { b_ma_dc = "0"; }
            }
            else
            {
                b_ma_dc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // Unlike cuoc_chinh1, this ignores b_so_id_ctu and does not restore from
                // bang_cuoc, so every row priced here sends an empty code whenever khai_thac
                // reports C.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_ma_dc = "";
                }
            }
            catch { }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                DataTable b_dt_cc = P_CUOC_CHINH(1, b_ma_kh, b_ma_dc, b_lbp, b_kluong, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = b_dt_cc.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_dc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_dt_cc.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = b_dt_cc.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_dt_cc.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                return;
            }
            // Reached only when the lookup and all the cell writes succeed; each handler above
            // returns first.
            tong_cuoc_dong(b_dong);
            #endregion
        }

        #region cuoc
        /// <summary>
        /// Packs its ten arguments in signature order and returns whatever Fdt_LKE gives for
        /// CPN_GTRI_CUOC_CHINH_1. On an exception it shows the message and returns an empty table
        /// with no rows. Callers read columns 0, 1, 2 and 4 of the first row, and cuoc_chinh1 also
        /// reads ma_nt.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl,
                            string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            //b_kieu =1 : cuoc chinh; 
            //       2 : tong nhieu dich vu cong them
            object[] p = new object[]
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
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return b_dt;
        }
        
        /// <summary>
        /// Returns what Fdt_LKE gives for CPN_GTRI_CUOC_DV_1, and the first value sent is always 2.
        /// A blank b_dv skips the lookup and returns an empty table. Callers then sum nothing, so
        /// the service part is 0.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl,
                        string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            //b_kieu =1 : cuoc chinh; 
            //       2 : tong nhieu dich vu cong them
            object[] p = new object[]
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
            DataTable b_dt = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] p1 = new object[]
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
                    b_dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // b_dt is still the fresh empty table at this point, so the error result has
                // exactly one column, loi, with the message in row 0. Callers test Columns.Count
                // == 1 to tell it from a real result.
                b_dt.Columns.Add("loi");
                b_dt.Rows.Add();
                b_dt.Rows[0][0] = ex.Message;
            }
            return b_dt;
        }

        /// <summary>
        /// Same contract as P_CUOC_DV, including the one-column loi table on error. It inserts
        /// b_chxa between b_cchinh and b_noi_gui and uses CPN_GTRI_CUOC_DV_1_803; cuoc_bs1 passes
        /// the row's cuoc_hx text as b_chxa.
        /// </summary>
        private DataTable P_CUOC_DV_803(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl,
                        string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_chxa, string b_noi_gui, int b_ngay_ht)
        {
            //b_kieu =1 : cuoc chinh; 
            //       2 : tong nhieu dich vu cong them
            object[] p = new object[]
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
                        b_chxa,
                        b_noi_gui
                    };
            DataTable b_dt = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    b_dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_DV_1_803");
                }
            }
            catch (Exception ex)
            {
                b_dt.Columns.Add("loi");
                b_dt.Rows.Add();
                b_dt.Rows[0][0] = ex.Message;
            }
            return b_dt;
        }

        #endregion

        /// <summary>
        /// Fills cuoc_bs and cuoc_phat_bs for the active row. Codes in vung_sau that se.dv_gt
        /// already prices for the row's so_hieu are summed from that table and removed from the
        /// list. The rest are priced through P_CUOC_DV or P_CUOC_DV_803, saved in the b_tem fields
        /// and merged into b_dt_dv_cd. Both parts plus the b_tem_cuoc_cod amounts are written to
        /// the grid.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                double b_cuoc_bs1 = 0;
                double b_cuoc_phat1 = 0;

                double b_cuoc_bs2 = 0;
                double b_cuoc_phat2 = 0;
                DataTable b_dt_dv = new DataTable();
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_bs2 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // Each matched ma is removed from the comma list. For example,
                                // "A,B,C" minus B gives "A,,C", which the next step collapses to
                                // "A,C"; minus A gives ",B,C", whose leading comma is then
                                // dropped.
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_phat2 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        // When every code was removed, the list is empty and Substring throws. The
                        // empty catch absorbs it, b_vung_sau stays empty and no lookup follows.
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                { }
                if (b_vung_sau.Trim() != "")
                {
                    string b_ma_dc = "";
                    try
                    {
                        // The ma_bcuoc selection is used whatever chk_dtac says, and no selection
                        // leaves the code empty here rather than "0".
                        b_ma_dc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_dc = "";
                        }
                    }
                    catch { }
                    // Only commas are stripped here, while cuoc_chinh1 also drops underscores.
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        b_kl = (Double.Parse(b_kl) * 1000).ToString();
                    }
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    // huyen is 1 only when the cell reads exactly "1"; any other text is sent as
                    // 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv = b_vung_sau;
                    // Any currency other than VND counts as international here, unlike
                    // cuoc_chinh1, which checks USD or the visible QT flag.
                    if (ma_nt.Text != "VND") b_qte = 1;
                    // Cleared before each attempt and set to "loi" when the lookup throws, so it
                    // reflects only the latest call.
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            string b_kiem_hanghoa = gr_lke.ActiveRow.Cells["ma_kh"].Text.Replace(",", "");
                            // The 803 variant is used only when ma_dvi is 803 and the row's ma_kh
                            // reads RONGXIN; it passes the row's cuoc_hx text as the extra value.
                            if (b_nsd.ma_dvi == "803" && b_kiem_hanghoa == "RONGXIN")
                            {
                                string cuoc_hx = gr_lke.ActiveRow.Cells["cuoc_hx"].Text.Replace(",", "");
                                b_dt_dv = P_CUOC_DV_803(2, b_ma_kh, b_ma_dc, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, cuoc_hx, b_noi_gui, b_ngay_ht);
                            }
                            else
                            {
                                b_dt_dv = P_CUOC_DV(2, b_ma_kh, b_ma_dc, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_noi_gui, b_ngay_ht);
                            }
                            // For ma_dvi 220, an error result is passed over silently: b_cuoc_bs1
                            // stays 0, the b_tem fields keep their earlier values and flow goes on
                            // to the merge step.
                            if (b_dt_dv.Columns.Count == 1)//co loi
                            {
                                if (b_nsd.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(b_dt_dv.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                b_cuoc_bs1 = bang.Fn_TIM_TONG(b_dt_dv, "cuoc");
                                b_cuoc_phat1 = bang.Fn_TIM_TONG(b_dt_dv, "cuoc_dtac");

                                // Kept in fields so the service part can be read apart from the
                                // dv_gt and b_tem_cuoc_cod amounts added below.
                                b_tem_cuoc_dv = b_cuoc_bs1;
                                b_tem_cuoc_dv_dtac = b_cuoc_phat1;
                                // Each result row is tagged with so_hieu and kgia "0" so that a
                                // later recalculation can find and drop this row's entries by
                                // so_hieu.
                                bang.P_THEM_COL(ref b_dt_dv, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref b_dt_dv, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try//truong hop them vao thi bo het ket qua cu
                    {
                        // Rows stored earlier for this so_hieu are dropped before the new ones are
                        // appended, so recalculating replaces entries instead of duplicating them.
                        // If either call throws, b_dt_dv_cd becomes a copy of this result alone.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt_dv);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt_dv.Copy();
                    }
                }
                else b_cuoc_bs1 = 0;

                // Runs on every path that reaches here, including an empty vung_sau. For example,
                // a service part of 20000, dv_gt entries of 5000 and b_tem_cuoc_cod of 3000 give
                // cuoc_bs 28000.
                tinh_cuoc_cod_tem();

                b_cuoc_bs1 += b_tem_cuoc_cod + b_cuoc_bs2;
                b_cuoc_phat1 += b_tem_cuoc_cod_dtac + b_cuoc_phat2;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs1;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_phat1;
            }
            catch (Exception)
            {
                // Only cuoc_bs is zeroed on failure; cuoc_phat_bs keeps whatever it held before.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Repeats the vung_sau and se.dv_gt pricing of cuoc_bs1, but only to refresh b_tem_cuoc_dv
        /// and b_tem_cuoc_dv_dtac. It never writes the grid, never merges into b_dt_dv_cd, never
        /// takes the 803 variant and never calls tinh_cuoc_cod_tem.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // Zeroed first, so every early return or exception below leaves both fields at 0
            // rather than at the values from an earlier row.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc_bs1 = 0;
                double b_cuoc_phat1 = 0;

                double b_cuoc_bs2 = 0;
                double b_cuoc_phat2 = 0;
                DataTable b_dt = new DataTable();
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_bs2 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_phat2 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        // An emptied list throws here just as in cuoc_bs1, and the empty catch
                        // leaves b_vung_sau empty, so no lookup is made.
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                { }
                if (b_vung_sau.Trim() != "")
                {
                    string b_ma_dc = "";
                    try
                    {
                        b_ma_dc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_dc = "";
                        }
                    }
                    catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        b_kl = (Double.Parse(b_kl) * 1000).ToString();
                    }
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv = b_vung_sau;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            DataTable b_dt_dv = new DataTable();
                            b_dt_dv = P_CUOC_DV(2, b_ma_kh, b_ma_dc, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_noi_gui, b_ngay_ht);
                            // Unlike cuoc_bs1, an error result is shown for every ma_dvi before
                            // returning, with both fields still 0.
                            if (b_dt_dv.Columns.Count == 1)//co loi
                            {
                                System.Windows.Forms.MessageBox.Show(b_dt_dv.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc_bs1 = bang.Fn_TIM_TONG(b_dt_dv, "cuoc");
                            b_cuoc_phat1 = bang.Fn_TIM_TONG(b_dt_dv, "cuoc_dtac");
                            b_tem_cuoc_dv = b_cuoc_bs1;
                            b_tem_cuoc_dv_dtac = b_cuoc_phat1;
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        // Marks the failure for other code to see; both b_tem fields are still 0
                        // because they are set only after the sums succeed.
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else b_cuoc_bs1 = 0;
            }
            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        #endregion
    }
}
