/*
 * Fills and prices the rows of the gr_lke grid as the user moves between its cells, using stored
 * procedures reached through dbsql.Fdt_LKE. gr_lke_AfterCellActivate first fills unit-specific
 * defaults into the active row. When b_enter is set, it then switches on the activated column key
 * to adjust masks, formats and value lists, or to load lookup lists. Price lookups run through
 * cuoc_chinh1 for the active row or cuoc_chinh_dong for a given row index; both query P_CUOC_CHINH
 * and then hand off to the total routines. Shared form state such as b_phu_phi, ma_nt.Text and the
 * session tables in se is read and written along this path.
 */
using System;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabbedMdi;
using System.Management;
using Control = System.Windows.Forms.Control;
using Cthuvien;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Color = System.Drawing.Color;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CrystalDecisions.Shared;
using Infragistics.Win.Misc;
using Newtonsoft.Json;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        /// <summary>
        /// Product lookup table searched by its "ma" column; its "so_tp" column sets how many
        /// decimal places the kluong masks allow.
        /// </summary>
        public System.Data.DataTable b_dt_sp = new System.Data.DataTable();
        /// <summary>
        /// Address list for the current customer, filled from CPN_DCHI_KH_LKE and bound to
        /// dr_dchi_ct when a dchi cell is activated.
        /// </summary>
        public System.Data.DataTable b_dt_dchi = new System.Data.DataTable();
        /// <summary>
        /// Name list bound to dr_ten_nhan, rebuilt from CPN_TEN_NHAN_LKE plus session customer rows
        /// each time a ten_kh cell is activated.
        /// </summary>
        public System.Data.DataTable b_dt_ten_nhan = new System.Data.DataTable();


        /// <summary>
        /// Runs in two stages. The default-filling part always runs. The column switch runs only
        /// when b_enter is true, and every exception inside it is swallowed, so a failed lookup
        /// leaves the row as it was.
        /// </summary>
        private void gr_lke_AfterCellActivate(System.Object sender, System.EventArgs e)
        {
            se.se_nsd b_bpg = se.Fse_KTRA();

            string b_ten_col = gr_lke.ActiveCell.Column.Key;

            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            string b_ten_kh = gr_lke.ActiveCell.Row.Cells["ten_kh"].Value.ToString();

            // For units 156, 545, 546 and 547, a quan_huyen or phong cell fills an empty customer
            // code from b_ma_kh_spx. Units 545–547 also replace a customer name that contains "-"
            // with b_ten_kh_spx.
            if (b_ten_col == "quan_huyen" || b_ten_col == "phong")
            {
                huyen_lke();

                if ((b_bpg.ma_dvi == "156" || b_bpg.ma_dvi == "545" || b_bpg.ma_dvi == "546" || b_bpg.ma_dvi == "547") && b_ma_kh == "")
                {
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                    // Keeps the local copy in step with the cell just written.
                    b_ma_kh = b_ma_kh_spx;
                }

                if ((b_bpg.ma_dvi == "545" || b_bpg.ma_dvi == "546" || b_bpg.ma_dvi == "547") && b_ten_kh.Contains("-"))
                {
                    gr_lke.ActiveRow.Cells["ten_kh"].Value = b_ten_kh_spx;
                }
            }

            // Entering the address cell gives units 545–547 the same name replacement, and it also
            // applies when the name is empty.
            if (b_ten_col == "dchi")
            {
                if ((b_bpg.ma_dvi == "545" || b_bpg.ma_dvi == "546" || b_bpg.ma_dvi == "547") && (b_ten_kh.Contains("-") || b_ten_kh == ""))
                {
                    gr_lke.ActiveRow.Cells["ten_kh"].Value = b_ten_kh_spx;
                }
            }

            if (b_ten_col == "tinh")
            {
                string b_tinh = gr_lke.ActiveCell.Row.Cells["tinh"].Value.ToString();

                // An empty tinh cell is filled from b_ma_nuoc_spx for the same four units.
                if ((b_bpg.ma_dvi == "156" || b_bpg.ma_dvi == "545" || b_bpg.ma_dvi == "546" || b_bpg.ma_dvi == "547") && b_tinh == "")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Value = b_ma_nuoc_spx;
                    b_tinh = b_ma_nuoc_spx;
                }
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter == true)
            {
                try
                {
                    switch (b_ten_col)
                    {
                        case "tinh":
                            #region tinh
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            if (tn_qt.Visible == true)
                            {
                                if (tn_qt.Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }

                            #endregion
                            break;
                        case "kluong":
                            #region kluong
                            if (ma_nt.Text == "USD")
                            {
                                string b_kdang_gtr = "###.###.###";
                                if (b_bpg.ma_dvi == "231")
                                    b_kdang_gtr = b_kdang_gtr + ".##"; else b_kdang_gtr = b_kdang_gtr + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_kdang_gtr;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_kdang_gtr;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_kdang_gtr;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_kdang_gtr;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_kdang_gtr;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_kdang_gtr;
                            }
                            try
                            {
                                // The masks are reset to the whole-number pattern first, so
                                // activating the cell again does not stack a second decimal suffix
                                // onto the old mask.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = "nnn,nnn,nnn";

                                // Finds the product row matching this row's loai_bp. When no row
                                // matches, the Rows lookup throws, the empty catch below absorbs
                                // it, and the masks stay at the whole-number pattern.
                                int b_r = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                int b_so_tp = int.Parse(b_dt_sp.Rows[b_r]["so_tp"].ToString());
                                string b_dang_tem = "";
                                if (b_r >= 0)
                                {
                                    // Maps so_tp to a decimal mask suffix. For example, so_tp 2
                                    // yields "nnn,nnn,nnn.nn". A value of 0 or above 6 adds no
                                    // suffix.
                                    if (b_so_tp == 1) b_dang_tem = ".n";
                                    if (b_so_tp == 2) b_dang_tem = ".nn";
                                    if (b_so_tp == 3) b_dang_tem = ".nnn";
                                    if (b_so_tp == 4) b_dang_tem = ".nnnn";
                                    if (b_so_tp == 5) b_dang_tem = ".nnnnn";
                                    if (b_so_tp == 6) b_dang_tem = ".nnnnnn";
                                }


                                int b_rowsp = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + b_dang_tem;
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput + b_dang_tem;
                            }
                            catch
                            {

                            }
                            #endregion
                            break;
                        case "dchi":
                            {
                                #region ten_nhan
                                // Appends the column headings for the dropdown to ten_huyen's text
                                // on every activation of this cell.
                                ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                                try
                                {
                                    // Unit 631 skips the address load, so dr_dchi_ct keeps
                                    // whatever it was bound to before.
                                    if (b_bpg.ma_dvi == "631")
                                    {
                                    }
                                    else
                                    {
                                        b_dt_dchi = null;
                                        b_dt_ten_nhan = null;

                                        // Loads the addresses of the row's customer code, which
                                        // may have been defaulted from b_ma_kh_spx above.
                                        b_dt_dchi = dbsql.Fdt_LKE(b_ma_kh, "CPN_DCHI_KH_LKE");
                                        dr_dchi_ct.DataSource = b_dt_dchi;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                #endregion
                            }

                            break;
                        case "ten_kh":
                            {
                                #region ten_nhan
                                try
                                {

                                    if (b_bpg.ma_dvi == "631")
                                    {
                                    }
                                    else
                                    {
                                        b_dt_ten_nhan = null;

                                        b_dt_ten_nhan = dbsql.Fdt_LKE(b_ma_kh, "CPN_TEN_NHAN_LKE");

                                        // Works on a copy so the session table se.b_dt_ma_kh keeps
                                        // its rows while the loai 2 and loai 3 rows are dropped
                                        // here.
                                        System.Data.DataTable dt_ = se.b_dt_ma_kh.Copy();
                                        bang.P_BO_HANG(ref dt_, "loai", "2");
                                        bang.P_BO_HANG(ref dt_, "loai", "3");

                                        for (int i = 0; i < dt_.Rows.Count; i++)
                                        {
                                            System.Data.DataRow nrow = b_dt_ten_nhan.NewRow();
                                            // Each remaining session customer is added as a single
                                            // first-column value joined with "-". For example, ma
                                            // "A1", ten "B" and dchi "C" give "A1-B-C".
                                            nrow[0] = dt_.Rows[i]["ma"].ToString() + "-" + dt_.Rows[i]["ten"].ToString() + "-" + dt_.Rows[i]["dchi"].ToString();
                                            b_dt_ten_nhan.Rows.Add(nrow);
                                        }

                                        dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                #endregion
                            }

                            break;
                        case "vung_sau":
                            // Passes the grid and the column key on to ktra_bs.
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // Looks the price up only when the cell is empty or "0", so a value
                            // already entered is not overwritten.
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
                            // Recomputes the row total via tong_cuoc1.
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            if (cuoc_bs.Checked == false)
                            {
                            }
                            if (dthu.Checked == false)
                            {
                            }
                            break;
                        case "loai_bp":
                            {
                                ktra_lbp(gr_lke, "loai_bp");
                            }

                            break;
                        case "quan_huyen":
                            {
                                huyen_lke();
                            }
                            break;
                        case "so_hieu":
                            {
                                // Captures the so_hieu value as it stood when the cell was
                                // entered, before any edit.
                                b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Sends the active row's customer, loai_bp, tinh and huyen, plus tu_dvi.Text, to
        /// CPN_HOI_PPNL in that order. A database error is shown in a message box.
        /// </summary>
        private void P_HOI_PPNL()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string b_tu_dvi = tu_dvi.Text;

            object[] parValues = { b_ma_kh, b_loai_bp, b_tinh, b_huyen, b_tu_dvi };

            System.Data.DataTable b_dt = new System.Data.DataTable();

            try
            {
                b_dt = dbsql.Fdt_LKE(parValues, "CPN_HOI_PPNL");

                if (b_phu_phi == 0)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Returns "C" only when the first cell of the CPN_HOI_PPNL_DV result for the row's
        /// customer is "C", and "K" otherwise. An empty result or a database error also gives "K",
        /// with no message shown.
        /// </summary>
        private string P_HOI_PPNL_DV()
        {
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] parValues = { b_ma_kh };

            string b_kq = "K";

            System.Data.DataTable b_dt = new System.Data.DataTable();

            try
            {
                b_dt = dbsql.Fdt_LKE(parValues, "CPN_HOI_PPNL_DV");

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
        /// Asks CPN_HOI_GOM_VAT whether the row's customer is flagged "C". It returns "C" only for
        /// that exact first-cell value; an empty result gives "K", and an error shows a message and
        /// also returns "K".
        /// </summary>
        private string P_HOI_GOM_VAT()
        {
            string b_kq = "K";
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] parValues = { b_ma_kh };

            System.Data.DataTable b_dt = new System.Data.DataTable();

            try
            {
                b_dt = dbsql.Fdt_LKE(parValues, "CPN_HOI_GOM_VAT");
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
        /// Prices the active row. It gathers the weight, region, currency mode, district and
        /// rate-table code from the row and the form, and clears cuoc_chinh to 0 before querying.
        /// It then writes the result columns back into the row and finishes with tong_cuoc1. Every
        /// early return leaves cuoc_chinh at 0 and skips the total.
        /// </summary>
        private void cuoc_chinh1()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Strips mask placeholders and thousands separators, so the text "1,250_" becomes
            // "1250".
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            // When b_kluong_kg is "1", the weight is multiplied by 1000; for example, "2.5"
            // becomes "2500".
            if (b_kluong_kg == "1") 
            {
                b_kl = (Double.Parse(b_kl) * 1000).ToString();
            }

            se.se_nsd b_bpg = se.Fse_KTRA();
            // For unit 210, the weight sent is raised to the total from the item table se.b_dt_sk
            // when that total is larger.
            if (b_bpg.ma_dvi == "210")
            {
                string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_kl_sk = 0;
                DataTable b_dtsk = null;
                int b_r2 = -1;
                try
                {
                    b_r2 = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
                }
                catch
                {

                }
                // Uses rows already cached in se.b_dt_sk for this so_id. Otherwise, it fetches
                // them from CPN_SK_XEM, but only when so_id exceeds 100000.
                if (b_r2 >= 0)
                {
                    b_dtsk = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                }
                else
                {
                    if (Double.Parse(b_so_id) > 100000)
                    {
                        try
                        {
                            object[] values = { b_so_id };

                            b_dtsk = dbsql.Fdt_LKE(values, "CPN_SK_XEM");
                        }
                        catch
                        {

                        }
                    }
                }
                try
                {
                    // Replaces this so_id's cached rows with the set just found. If that fails,
                    // for example when the cache table does not exist, the cache becomes a copy of
                    // the fetched rows.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, b_dtsk);
                }
                catch
                {
                    if (b_dtsk != null)
                    {
                        se.b_dt_sk = b_dtsk.Copy();
                    }
                }

                try
                {
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
                        {
                            // Sums kluong × so_luong over the matching rows. For example, rows (3,
                            // 2) and (5, 1) give 11; if the row weight is "8", the weight becomes
                            // "11".
                            b_kl_sk = b_kl_sk + (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                        }
                    }
                }
                catch
                {

                }

                if (b_kl_sk > int.Parse(b_kl))
                {
                    b_kl = b_kl_sk.ToString();
                }
            }

            // The international flag is 1 when the currency is USD or tn_qt reads "QT", and 0
            // otherwise.
            int b_qt;
            if (ma_nt.Text == "USD")
                b_qt = 1;
            else
                b_qt = 0;

            if (tn_qt.Text == "QT")
                b_qt = 1;

            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;

            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {

            }


            string b_dtac = "";
            // With chk_dtac ticked, the rate table comes from the ma_bcuoc selection, and a
            // missing selection falls back to "0". Otherwise, it comes from the row's bang_cuoc
            // cell.
            if (chk_dtac.Checked == true)
            {
                try
                {
                    b_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_dtac = "0";
                }
            }
            else
            {
                b_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }


            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the rate-table
                // code is cleared. The next check restores it from the row when the row already
                // holds a code other than empty or "0".
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_dtac = "";
                }
            }
            catch
            {

            }

            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "" && lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
            {
                b_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }



            // Zeroed before the query, so any failure below leaves 0 rather than a stale price.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;


            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);



            try
            {
                // If P_CUOC_CHINH failed, it returned an empty table. Reading Rows[0] below then
                // throws, and the generic catch reports it.
                DataTable b_dt = P_CUOC_CHINH(1, b_ma_kh, b_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qt, b_gui_tu, b_ngay_ht);

                // The first row of the grid sets the form currency from the result, defaulting to
                // "VND" when the result has none.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = b_dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }

                int b_ra = 0;
                try
                {
                    b_ra = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {

                }
                // For the listed units, row 0 sets the currency and any later row must match it. A
                // mismatch shows a message and stops before the price is written.
                if (b_bpg.ma_dvi == "270" || b_bpg.ma_dvi == "490" || b_bpg.ma_dvi == "320" || b_bpg.ma_dvi == "680" || b_bpg.ma_dvi == "681" || b_bpg.ma_dvi == "682" || b_bpg.ma_dvi == "683" || b_bpg.ma_dvi == "684" || b_bpg.ma_dvi == "685" || b_bpg.ma_dvi == "686" || b_bpg.ma_dvi == "687" || b_bpg.ma_dvi == "688")
                {
                    if (b_ra == 0)
                    {
                        ma_nt.Text = b_dt.Rows[0]["ma_nt"].ToString();

                    }
                    if (b_ra > 0)
                    {
                        if (ma_nt.Text != b_dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }

                    if (b_dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string b_kdang_gtr = "###.###.###";
                        if (b_bpg.ma_dvi == "231")
                            b_kdang_gtr = b_kdang_gtr + ".##"; 
                        else b_kdang_gtr = b_kdang_gtr + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_kdang_gtr;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_kdang_gtr;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_kdang_gtr;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_kdang_gtr;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_kdang_gtr;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_kdang_gtr;
                    }
                }



                // Unit 250 with the listed customer codes, and every unit in the inner list,
                // accept a price of "0". All other cases stop with a message when the first result
                // column is "0".
                if (b_bpg.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    if (b_bpg.ma_dvi == "520" || b_bpg.ma_dvi == "720" || b_bpg.ma_dvi == "740" || b_bpg.ma_dvi == "741" || b_bpg.ma_dvi == "150" || b_bpg.ma_dvi == "641" || b_bpg.ma_dvi == "320" || b_bpg.ma_dvi == "540" || b_bpg.ma_dvi == "330" || b_bpg.ma_dvi == "310" || b_bpg.ma_dvi == "631" || b_bpg.ma_dvi == "160" || b_bpg.ma_dvi == "363" || b_bpg.ma_dvi == "366" || b_bpg.ma_dvi == "546" || b_bpg.ma_dvi == "547" || b_bpg.ma_dvi == "548" || b_bpg.ma_dvi == "256")
                    {
                    }
                    else
                    {
                        if (b_dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }

                    }
                }
                string b_gom_vat = P_HOI_GOM_VAT();
                // Result column 0 fills cuoc_chinh, 1 fills cuoc_phat and 4 fills cuoc_hx, while
                // column 2 becomes b_phu_phi. For a "C" customer, the price is divided by 1.1 and
                // rounded to a whole number, so 110000 is stored as 100000.
                if (b_gom_vat == "C")
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(b_dt.Rows[0][0].ToString()) / 1.1, 0);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_dt.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(b_dt.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = b_dt.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_dt.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(b_dt.Rows[0][2].ToString());
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc1();
        }
        /// <summary>
        /// Prices grid row b_dong the same way cuoc_chinh1 prices the active row, with several
        /// differences. It has no unit 210 weight step, no tn_qt override, no currency check and no
        /// VAT division. It also clears the rate-table code whenever khai_thac is "C", with no
        /// restore. It finishes with tong_cuoc_dong for the same row.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // The same kilogram conversion as in cuoc_chinh1; "2.5" becomes "2500" when
            // b_kluong_kg is "1".
            if (b_kluong_kg == "1") 
            {
                b_kl = (Double.Parse(b_kl) * 1000).ToString();
            }
            

            int b_qt;

            if (ma_nt.Text == "USD")
                b_qt = 1;
            else
                b_qt = 0;

            string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;

            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {

            }

            string b_dtac = "";

            if (chk_dtac.Checked == true)
            {
                try
                {
                    b_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_dtac = "0";
                }
            }
            else
            {
                b_dtac = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }

            try
            {
                // Unlike cuoc_chinh1, this check has no b_so_id_ctu condition and no later restore
                // from the row.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_dtac = "";
                }
            }
            catch
            {

            }

            // Cleared first so that an early return leaves 0 in this row.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);

            se.se_nsd b_bpg = se.Fse_KTRA();

            try
            {
                DataTable b_dt = P_CUOC_CHINH(1, b_ma_kh, b_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qt, b_gui_tu, b_ngay_ht);

                if (b_bpg.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    // The set of units allowed a zero price here is smaller than in cuoc_chinh1.
                    if (b_bpg.ma_dvi == "520" || b_bpg.ma_dvi == "740" || b_bpg.ma_dvi == "741" || b_bpg.ma_dvi == "641" || b_bpg.ma_dvi == "320" || b_bpg.ma_dvi == "548" || b_bpg.ma_dvi == "547" || b_bpg.ma_dvi == "548")
                    {
                    }
                    else
                    {
                        if (b_dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }

                    }
                }

                // Writes the same result columns as cuoc_chinh1: 0 to cuoc_chinh, 1 to cuoc_phat,
                // 4 to cuoc_hx, and 2 to b_phu_phi.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = b_dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = b_dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_dt.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// Passes all ten values, in parameter order, to CPN_GTRI_CUOC_CHINH_1. On error, it shows
        /// the message and returns an empty table, so callers must be ready for zero rows.
        /// </summary>
        private System.Data.DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] values = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(values, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return b_dt;
        }


        /// <summary>
        /// The first value sent is the literal 2, whatever b_kieu holds. An empty b_dv returns an
        /// empty table without a query.
        /// </summary>
        private System.Data.DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // This array omits b_ngay_ht; only the unit 520 call sends it, as a twelfth value.
            object[] values = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable b_dt = new DataTable();
            se.se_nsd b_bpg = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] parValues_sk = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    if (b_bpg.ma_dvi == "520")
                    {
                        b_dt = dbsql.Fdt_LKE(parValues_sk, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        b_dt = dbsql.Fdt_LKE(values, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // Instead of showing a message, it returns a one-row table whose single "loi"
                // column holds the error text. Callers can tell it apart from a price result by
                // that column.
                b_dt.Columns.Add("loi");
                b_dt.Rows.Add();
                b_dt.Rows[0][0] = ex.Message;
            }
            return b_dt;
        }

    }
}
