/*
 * Part of the giao_dich_900 form that reacts when a cell of the gr_lke grid becomes active and
 * fills in a row's charge fields from database procedures called through dbsql.Fdt_LKE.
 * gr_lke_AfterCellActivate sets defaults, value lists, number masks and lookup sources for the
 * activated column, and on the cuoc_chinh column hands off to cuoc_chinh1. cuoc_chinh1 (active
 * row) and cuoc_chinh_dong (a given row index) gather the row's values into the parameter list of
 * P_CUOC_CHINH, write the returned amounts back into the row, and then call tong_cuoc1 or
 * tong_cuoc_dong. The small P_HOI_* helpers each return "C" or "K" answers from single-parameter
 * procedure calls, and P_CUOC_DV returns the result of a second procedure family as a DataTable.
 * State shared with the rest of the class includes b_phu_phi, b_enter, b_so_id_ctu, b_kluong_kg,
 * the lookup tables bound to dropdowns, and the session tables se.b_dt_sk and se.b_dt_ma_kh.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using System.Data.SqlClient;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinTabbedMdi;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// Runs on every cell activation in gr_lke. The defaults at the top run on each activation,
        /// whatever the state of b_enter. The column-specific switch below runs only while b_enter
        /// is true, and any exception thrown inside that switch is swallowed.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            // The session returned by se.Fse_KTRA supplies ma_dvi, which selects the unit-specific
            // branches in this handler.
            se.se_nsd b_nsd = se.Fse_KTRA();

            String ma_cot = gr_lke.ActiveCell.Column.Key;

            // ma_kh and ten_kh are read before any default is written, so the checks below test
            // the values the row had when it was activated.
            String ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            String ten_kh = gr_lke.ActiveCell.Row.Cells["ten_kh"].Value.ToString();

            if (ma_cot == "quan_huyen" || ma_cot == "phong")
            {
                huyen_lke();
                // For the four listed ma_dvi values, an empty ma_kh is filled with b_ma_kh_spx.
                // The local ma_kh is updated too, so the dchi and ten_kh lookups later in this
                // same call use the new value.
                if ((b_nsd.ma_dvi == "156" || b_nsd.ma_dvi == "545" || b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547" ) & ma_kh == "")
                {
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                    ma_kh = b_ma_kh_spx;
                }

                // Only units 545, 546 and 547 replace ten_kh, and only when the old text contains
                // "-". For example, "K01-X-Y" is replaced by b_ten_kh_spx, while "X" is kept.
                if ((b_nsd.ma_dvi == "545" || b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547" ) & ten_kh.Contains("-"))
                {
                    gr_lke.ActiveRow.Cells["ten_kh"].Value = b_ten_kh_spx;
                }
            }

            if (ma_cot == "dchi")
            {
                // On the dchi column, the same three units also replace an empty ten_kh, not only
                // one that contains "-".
                if ((b_nsd.ma_dvi == "545" || b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547" ) & (ten_kh.Contains("-") || ten_kh == ""))
                {
                    gr_lke.ActiveRow.Cells["ten_kh"].Value = b_ten_kh_spx;
                }
            }

           
            if (ma_cot == "tinh")
            {
                String b_tinh = gr_lke.ActiveCell.Row.Cells["tinh"].Value.ToString();
                // An empty tinh is defaulted to b_ma_nuoc_spx, using the same four-unit list as
                // the ma_kh default above.
                if ((b_nsd.ma_dvi == "156" || b_nsd.ma_dvi == "545" || b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547" ) & b_tinh == "")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Value = b_ma_nuoc_spx;
                    b_tinh = b_ma_nuoc_spx;
                }
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            if (b_enter)
            {
                try
                {
                    switch (ma_cot)
                    {
                        case "tinh":
                            // The tn_qt check comes after the currency check, so when tn_qt is
                            // visible its text decides the value list. For example, with ma_nt
                            // "USD" but tn_qt showing something other than "QT", the list ends up
                            // null.
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den ;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }

                            if (tn_qt.Visible)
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

                            break;
                        case "kluong":
                             // For USD, the six amount columns get a thousands-grouped format.
                             // Unit 231 gets ".##" appended (two decimals) and every other unit
                             // gets ".####" (four).
                             if (ma_nt.Text == "USD")
                                {
                                    string dt = "###.###.###";
                                    if (b_nsd.ma_dvi == "231") dt = dt + ".##"; else dt = dt + ".####";
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = dt;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dt;
                                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = dt;
                                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = dt;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dt;
                                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = dt;
                                }
                            try
                            {
                                // The mask is reset to whole numbers before the decimal suffix is
                                // appended. Without the reset, each new activation would add
                                // another suffix to the previous mask.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = "nnn,nnn,nnn";
                                int b_dong;
                                // The decimal count comes from the so_tp column of the b_dt_sp row
                                // whose ma matches the row's loai_bp. For example, so_tp 3 gives
                                // "nnn,nnn,nnn.nnn". A value outside 1 to 6 adds nothing, and if
                                // the lookup or parse fails, the empty catch leaves the
                                // whole-number mask set just above.
                                b_dong = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_so_tp = int.Parse(b_dt_sp.Rows[b_dong]["so_tp"].ToString());
                                String maks_d_phay = "";
                                if (b_dong >= 0)
                                {
                                    if (b_so_tp == 1) maks_d_phay = ".n";
                                    if (b_so_tp == 2) maks_d_phay = ".nn";
                                    if (b_so_tp == 3) maks_d_phay = ".nnn";
                                    if (b_so_tp == 4) maks_d_phay = ".nnnn";
                                    if (b_so_tp == 5) maks_d_phay = ".nnnnn";
                                    if (b_so_tp == 6) maks_d_phay = ".nnnnnn";
                                }
                                int dong_sp_them = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + maks_d_phay;
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput + maks_d_phay;
                            }
                            catch
                            {
                            }
                            break;
                        case "dchi":
                            // Appends fixed header text to ten_huyen, naming the parts of the
                            // address dropdown.
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            
                            try
                            {
                                if (b_nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    // Unit 631 skips this. Every other unit clears both lookup
                                    // tables and reloads the address list for ma_kh through
                                    // CPN_DCHI_KH_LKE, then binds it to dr_dchi_ct.
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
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
                                    b_dt_ten_nhan = null;
                                    // The recipient list loaded for ma_kh is extended with entries
                                    // from a copy of se.b_dt_ma_kh, so the session table itself is
                                    // not changed by the P_BO_HANG calls.
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
                                    DataTable kh_tam = se.b_dt_ma_kh.Copy();

                                    // The copy is passed to bang.P_BO_HANG twice, once with loai
                                    // value "2" and once with "3", before its rows are turned into
                                    // extra entries.
                                    bang.P_BO_HANG(ref kh_tam, "loai", "2");
                                    bang.P_BO_HANG(ref kh_tam, "loai", "3");
                                    for (int j = 0; j < kh_tam.Rows.Count; j++)
                                    {
                                        DataRow dr_tam = b_dt_ten_nhan.NewRow();
                                        // Each extra entry is written into the first column as
                                        // ma-ten-dchi joined with hyphens, for example "K01-X-Y".
                                        // A value picked from this list therefore contains "-",
                                        // which is the pattern the ten_kh checks at the top of
                                        // this handler test for.
                                        dr_tam[0] = kh_tam.Rows[j]["ma"].ToString() + "-" + kh_tam.Rows[j]["ten"].ToString() + "-" + kh_tam.Rows[j]["dchi"].ToString();
                                        b_dt_ten_nhan.Rows.Add(dr_tam);
                                    }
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
                            // The charge is computed only when the cell is empty or "0", so an
                            // amount already in the cell, including one typed by hand, is kept.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            if (!cuoc_chinh.Checked)
                            {
                            }
                            break;
                        case "tong_cuoc":
                            if (!cuoc_chinh.Checked)
                            {
                            }
                            if (!cuoc_bs.Checked)
                            {
                            }
                            // Leaving the tong_cuoc column always recomputes the total through
                            // tong_cuoc1.
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (!cuoc_chinh.Checked)
                            {
                            }
                            if (!cuoc_bs.Checked)
                            {
                            }
                            if (!dthu.Checked)
                            {
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            
                            break;
                        case "quan_huyen":
                            huyen_lke();
                            break;
                        case "so_hieu":
                            // Records so_hieu as it was when the cell became active, before any
                            // edit, so other code can compare against the old value.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
               
       
        /// <summary>
        /// Sends ma_kh, loai_bp, tinh, huyen and the tu_dvi text, in that order, to CPN_HOI_PPNL.
        /// Errors are shown in a message box.
        /// </summary>
        private void P_HOI_PPNL()
        {
            String tinh, ma_kh, huyen, loai_bp, ma_dvu;
            tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            ma_dvu = tu_dvi.Text;

            Object[] p = new Object[5] { ma_kh, loai_bp, tinh, huyen, ma_dvu  };
            DataTable sp = new DataTable();
            try
            {
                sp = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL");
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
        /// Returns "C" only when the first cell of the first row returned by CPN_HOI_PPNL_DV for
        /// the row's ma_kh is "C". An empty result makes Rows[0] throw, and that and any other
        /// failure return "K" without a message.
        /// </summary>
        private string P_HOI_PPNL_DV()
        {
            String ma_kh;
            ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

            Object[] p = new Object[1]{ ma_kh};
            string kq = "K";
            DataTable sp = new DataTable();
            try
            {
                sp = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL_DV");
                if (sp.Rows[0][0].ToString() == "C")
                {
                    kq = "C";
                }
            }
            catch (Exception)
            {
                kq = "K";
            }
            return kq;
        }

        /// <summary>
        /// Like P_HOI_PPNL_DV, but for CPN_HOI_GOM_VAT. It checks the row count before reading the
        /// first cell, and on an exception it shows the message and returns "K".
        /// </summary>
        private string P_HOI_GOM_VAT()
        {

            string kq = "K";
            String ma_kh;
            ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

            Object[] p = new Object[1] { ma_kh };
            
            DataTable sp = new DataTable();
            try
            {
                sp = dbsql.Fdt_LKE(p, "CPN_HOI_GOM_VAT");
                if (sp.Rows.Count > 0)
                {
                    if (sp.Rows[0][0].ToString() == "C")
                    {
                        kq = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return kq;
        }

        /// <summary>
        /// Computes cuoc_chinh and related cells for the active row, then calls tong_cuoc1. Any
        /// early return (a currency mismatch, a missing charge, or an exception) skips tong_cuoc1
        /// and leaves cuoc_chinh at the 0 written below.
        /// </summary>
        private void cuoc_chinh1()
        {
            String tinh, ma_kh, kluong, loai_bp;
            int b_qte;
            int b_huyen;
            string b_ma_bcuoc;
            string b_gui_tu;
            int b_ngay_ht;

            tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Strips the "_" placeholders and "," separators left by the input mask. For example,
            // "1,250___" becomes "1250".
            kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            if (b_kluong_kg == "1")
            {
                // When b_kluong_kg is "1", the weight is multiplied by 1000 before the lookup. For
                // example, "1.5" becomes "1500".
                kluong = (double.Parse(kluong) * 1000).ToString();
            }
            se.se_nsd b_nsd = se.Fse_KTRA();
            // For unit 210 only, the row's weight may be raised to the total of the detail lines
            // recorded for its so_id in se.b_dt_sk.
            if (b_nsd.ma_dvi == "210")
            {
                String so_id;
                so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

                int kluong_tam = 0;

                DataTable dt_sk_xem_tam = null;
                int dong = -1;
                try
                {
                    // Detail lines come from the session table when so_id is found there.
                    // Otherwise they are fetched through CPN_SK_XEM, but only when so_id is above
                    // 100000, so smaller ids without cached lines leave dt_sk_xem_tam null.
                    dong = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id);
                }
                catch
                { }
                if (dong >= 0 )
                {
                    dt_sk_xem_tam =bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id);

                }
                else
                {
                    if (double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] p = new object[1] { so_id };
                            dt_sk_xem_tam = dbsql.Fdt_LKE(p, "CPN_SK_XEM");
                        }
                        catch
                        { }
                    }
                }
                

                try
                {
                    // The session lines for so_id are passed to bang.P_BO_HANG and the fetched
                    // lines to P_THEM_HANG. If either call throws and lines were found, the
                    // session table is replaced by a copy of just those lines.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt_sk_xem_tam);
                   
                }
                catch
                {
                    if (dt_sk_xem_tam != null)
                    {
                        se.b_dt_sk = dt_sk_xem_tam.Copy();
                    }
                }

                try
                {
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                        {
                            // The total is the sum of kluong times so_luong over matching lines.
                            // For example, 500×2 plus 300×1 gives 1300. If any line fails to
                            // parse, the catch keeps the sum reached so far.
                            kluong_tam = kluong_tam + int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }

                }
                catch
                { }
                // Only a larger total replaces the entered weight. For example, an entered 1000
                // becomes 1300, while an entered 1500 is kept.
                if (kluong_tam > int.Parse(kluong))
                {
                    kluong = kluong_tam.ToString();
                }
            }


            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            // b_qte is 1 when the currency is USD or tn_qt shows "QT", and 0 otherwise.
            if (tn_qt.Text == "QT") b_qte = 1;
            loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;

            b_huyen = 0;
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            { }

            b_ma_bcuoc = "";

            if (chk_dtac.Checked)
            {
                try
                {
                    // With chk_dtac checked, the table code comes from the ma_bcuoc selection.
                    // When nothing can be read from it, the catch sends "0".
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
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the code is first
                // cleared, then restored from the row's bang_cuoc if that holds something other
                // than "" or "0". For example, a row bang_cuoc of "B2" is used even when chk_dtac
                // picked another code, while a row value of "0" leaves "".
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_bcuoc = "";
                }
            }
            catch
            { }

            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
         

            // cuoc_chinh is zeroed before the lookup, so every failure path below leaves 0 in the
            // cell instead of the previous amount.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            b_gui_tu = tinh_gui.Text ;

            // The date text is converted to a number by chuyen.CNG_SO and passed as the last
            // lookup parameter.
            b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
              
            try
            {
               
                // P_CUOC_CHINH shows its own error and returns an empty table. In that case
                // dt.Rows[0] throws below, the generic catch shows a second message, and the
                // method returns.
                DataTable dt = P_CUOC_CHINH(1, ma_kh, b_ma_bcuoc, loai_bp, kluong, tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);


                // The first grid row sets the voucher currency from the result, defaulting to
                // "VND" when the result's ma_nt is empty.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }

                int m = 0;
                try
                {
                    m = gr_lke.ActiveCell.Row.Index;
                }
                catch
                { }

                if (b_nsd.ma_dvi == "270" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688")
                {
                    // For the listed units, later rows must return the same ma_nt as the form. A
                    // different currency shows an error and stops before any charge is written.
                    if (m == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (m > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }

                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string dt1 = "###.###.###";
                        if (b_nsd.ma_dvi == "231") dt1 = dt1 + ".##"; else dt1 = dt1 + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = dt1;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dt1;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = dt1;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = dt1;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dt1;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = dt1;
                    }
                }

                // For unit 250, the five listed ma_kh values skip the check for a missing charge,
                // as do all the units in the list below. Other units stop with an error message
                // when the first result column is "0".
                if (b_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                {
                }
                else
                {
                    if (b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "363" || b_nsd.ma_dvi == "366" || b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547" || b_nsd.ma_dvi == "548" || b_nsd.ma_dvi == "256")
                    {
                    }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                // When P_HOI_GOM_VAT answers "C", the charge is divided by 1.1 and rounded to
                // whole units. For example, 110000 becomes 100000 and 55555 becomes 50505.
                if (P_HOI_GOM_VAT() == "C")
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(dt.Rows[0][0].ToString()) / 1.1, 0);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_bcuoc;
                    // Result columns are used by position: 0 for cuoc_chinh, 1 for cuoc_phat, 2
                    // for b_phu_phi and 4 for cuoc_hx.
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_bcuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
                }
            }
            catch (SqlException ex)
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
        /// Computes the main charge for the row at index b_dong and finishes with tong_cuoc_dong.
        /// It differs from cuoc_chinh1 as follows: b_qte ignores tn_qt, there is no unit 210 weight
        /// totalling, no currency check and no P_HOI_GOM_VAT division, and it has its own list of
        /// units that skip the missing-charge check.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            
            String tinh, ma_kh, kluong, loai_bp;
          
            int b_qte;
            int b_huyen;
            string b_ma_bcuoc;
            string b_gui_tu;
            int b_ngay_ht;

            tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            if (b_kluong_kg == "1")
            {
                kluong = (double.Parse(kluong) * 1000).ToString();
            }
            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;

            b_huyen = 0;
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            { }

            b_ma_bcuoc = "";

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
                // Here a "C" from FQL_KTRA("khai_thac") always clears the table code, without the
                // b_so_id_ctu test or the restore from the row used in cuoc_chinh1.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_ma_bcuoc = "";
                }
            }
            catch
            { }

            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            b_gui_tu = tinh_gui.Text;

            b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);

            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {

                DataTable dt = P_CUOC_CHINH(1, ma_kh, b_ma_bcuoc, loai_bp, kluong, tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);

               
                if (b_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                {
                }
                else
                {
                    if (b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "548" || b_nsd.ma_dvi == "547" || b_nsd.ma_dvi == "548")
                    {
                    }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException ex)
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
        /// Passes the ten values in declaration order, with b_kieu first, to CPN_GTRI_CUOC_CHINH_1.
        /// On failure it shows the error and returns an empty DataTable with no rows or columns.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            Object[] p = new Object[10] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu , b_ngay_ht };
            DataTable dt = new DataTable();

            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Returns a result only when b_dv is not blank. A blank b_dv skips the call and returns an
        /// empty table.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // The first value sent is always 2, and this 11-value list does not include b_ngay_ht.
            Object[] p = new Object[11] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };

            DataTable dt = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] p1 = new Object[12] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    // Unit 520 calls CPN_GTRI_CUOC_DV_LS with the 12-value list that ends in
                    // b_ngay_ht. Every other unit calls CPN_GTRI_CUOC_DV_1 with the 11-value list.
                    if (b_nsd.ma_dvi == "520")
                    {
                        dt = dbsql.Fdt_LKE(p1, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_DV_1");
                }

            }
            catch (Exception ex)
            {
                // On failure, no exception reaches the caller. It instead gets a one-row table
                // whose only column, "loi", holds the exception message.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
            }
            return dt;
        }


    }


}
