/*
 * Handles cell activation in the shipment grid gr_lke and the charge lookups behind it.
 * gr_lke_AfterCellActivate first applies unit-specific defaults to the active row. Then, only
 * while b_enter is set, it switches on the activated column to attach dropdown sources, input
 * masks and number formats, or to start a charge calculation. cuoc_chinh1 and cuoc_chinh_dong
 * collect a row's province, customer, weight, service type, district and rate table, call
 * P_CUOC_CHINH for the rate row, write the charge cells back and finish by recomputing totals.
 * Every database call shown goes through dbsql.Fdt_LKE with a parameter array and a stored
 * procedure name, and the methods share form fields such as b_phu_phi, b_kluong_kg and se.b_dt_sk.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : Cthuvien.fnhap
    {
        #region---------bien----------//
        /// <summary>
        /// Runs every time a grid cell becomes active. The unit-specific defaults below are applied
        /// on every activation, but the column-specific work in the switch runs only when b_enter
        /// is true. Exceptions raised inside the switch are swallowed, so a failed lookup leaves
        /// the grid as it was.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            // b_nsd.ma_dvi is the unit code that decides which of the defaults below apply.
            se.se_nsd b_nsd = se.Fse_KTRA(); ;

            string b_col = gr_lke.ActiveCell.Column.Key;
            // Appending an empty string turns a null cell value into "", so the empty checks below
            // also cover cells that were never filled.
            String b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value + "";
            String b_ten_kh = gr_lke.ActiveCell.Row.Cells["ten_kh"].Value + "";
            //----vung sau -quan huyen: hienthi theo quan huyen           
            if (b_col == "quan_huyen" || b_col == "phong")
            {
                huyen_lke();
                // For these units an empty customer code is filled from b_ma_kh_spx. The local
                // copy is updated too, so the address and recipient lookups later in this same
                // call use the filled-in code.
                if ((b_nsd.ma_dvi == "156" || b_nsd.ma_dvi == "545" ||b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547") & b_ma_kh == "")
                {
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                    b_ma_kh = b_ma_kh_spx;
                }
                // A name containing a dash, such as the code-name-address strings built in the
                // ten_kh branch, is replaced with b_ten_kh_spx for these three units.
                if ((b_nsd.ma_dvi == "545" || b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547") & b_ten_kh.Contains("-"))
                {
                    gr_lke.ActiveRow.Cells["ten_kh"].Value = b_ten_kh_spx;
                }
            }
            //----vung sau -dia chi: hienthi theo ten khach hang                
            if (b_col == "dchi")
            {
                // Same replacement as above, but here it also fills an empty name when the address
                // column is entered.
                if ((b_nsd.ma_dvi == "545" || b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547") & (b_ten_kh.Contains("-") || b_ten_kh == ""))
                {
                    gr_lke.ActiveRow.Cells["ten_kh"].Value = b_ten_kh_spx;
                }
            }
            if (b_col == "tinh")
            {
                string b_dchi_cu = gr_lke.ActiveCell.Row.Cells["tinh"].Value + "";
                // An empty province cell is defaulted to b_ma_nuoc_spx for these units before the
                // province dropdown is set up below.
                if ((b_nsd.ma_dvi == "156" || b_nsd.ma_dvi == "545" || b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547") & b_dchi_cu == "")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Value = b_ma_nuoc_spx;
                    b_dchi_cu = b_ma_nuoc_spx;
                }
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"] + "" != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            // b_enter gates all the dropdown, mask and charge work below; when it is false only
            // the defaults above take effect.
            if (b_enter)
            {
                try
                {
                    switch (b_col)
                    {
                        case "tinh":
                            // The destination list dr_den is offered only for non-VND entry. When
                            // tn_qt is visible, its text decides instead: for example ma_nt "USD"
                            // with tn_qt showing anything other than "QT" ends with no value list.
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
                            break;
                        case "kluong":
                            // For USD, money columns get a decimal format: "###.###.###.##" for
                            // unit 231 and "###.###.###.####" for all other units. Other
                            // currencies keep whatever format the columns already have.
                            if (ma_nt.Text == "USD")
                            {
                                string fm = "###.###.###";
                                if (b_nsd.ma_dvi == "231") fm += ".##"; else fm += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fm;
                            }
                            //---------------------------//
                            ///sua lai cho nhap kluong dai hon
                            try
                            {
                                // Both weight masks are reset to the integer base first, so the
                                // decimal suffix added below never stacks up over repeated
                                // activations.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = "nnn,nnn,nnn";
                                // The number of decimal places comes from the so_tp column of the
                                // b_dt_sp row whose ma equals the row's loai_bp. For example,
                                // so_tp 2 turns the mask into "nnn,nnn,nnn.nn". Values outside 1
                                // to 6 leave the mask integer-only, and any exception in this
                                // block leaves the reset integer masks in place.
                                int i = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value + "");
                                int b_ma_n = int.Parse(b_dt_sp.Rows[i]["so_tp"].ToString());
                                string b_ma = "";
                                if (i >= 0)
                                {
                                    if (b_ma_n == 1) b_ma = ".n";
                                    if (b_ma_n == 2) b_ma = ".nn";
                                    if (b_ma_n == 3) b_ma = ".nnn";
                                    if (b_ma_n == 4) b_ma = ".nnnn";
                                    if (b_ma_n == 5) b_ma = ".nnnnn";
                                    if (b_ma_n == 6) b_ma = ".nnnnnn";
                                }
                                bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value + "");
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + b_ma;
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput + b_ma;
                            }
                            catch { }
                            break;
                        case "dchi":
                            // Adds a hint naming the three parts of a recipient entry (name,
                            // phone, address) to the ten_huyen label text.
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit 631 skips the address lookup, so the existing dr_dchi_ct
                                // source stays bound.
                                if (b_nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    // Loads the customer's saved addresses through CPN_DCHI_KH_LKE
                                    // and binds them as the address dropdown source.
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
                                    b_dt_ten_nhan = null;
                                    // The recipient list starts from the customer's stored
                                    // recipients. Entries built from the customer table are then
                                    // appended to it.
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(b_ma_kh, "CPN_TEN_NHAN_LKE");
                                    // Works on a copy so that the two P_BO_HANG calls on loai "2"
                                    // and "3" leave se.b_dt_ma_kh unchanged for other users of it.
                                    DataTable b_dt_tmp = se.b_dt_ma_kh.Copy();
                                    bang.P_BO_HANG(ref b_dt_tmp, "loai", "2");
                                    bang.P_BO_HANG(ref b_dt_tmp, "loai", "3");
                                    for (int i = 0; i < b_dt_tmp.Rows.Count; i++)
                                    {
                                        // Each remaining customer becomes one entry in the first
                                        // column, formatted as code-name-address. For example, ma
                                        // "KH01", ten "An", dchi "Hue" gives "KH01-An-Hue".
                                        DataRow dr_tmp = b_dt_ten_nhan.NewRow();
                                        dr_tmp[0] = b_dt_tmp.Rows[i]["ma"] + "-" + b_dt_tmp.Rows[i]["ten"] + "-" + b_dt_tmp.Rows[i]["dchi"];
                                        b_dt_ten_nhan.Rows.Add(dr_tmp);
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
                            // The rate lookup runs only when the main charge is empty or "0", so a
                            // charge typed in by hand is not overwritten by entering the cell
                            // again.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value + "" == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value + "" == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            if (cuoc_chinh.Checked == true)
                            {
                            }
                            break;
                        case "tong_cuoc":
                            if (cuoc_chinh.Checked == true)
                            {
                            }
                            if (cuoc_bs.Checked == true)
                            {
                            }
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (cuoc_chinh.Checked == true)
                            {
                            }
                            if (cuoc_bs.Checked == true)
                            {
                            }
                            if (dthu.Checked == true)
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
                            // Keeps the value the so_hieu cell had when it was entered, in
                            // b_so_hieu_cu.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value + "";
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Calls CPN_HOI_PPNL with the active row's customer, service type, province and district
        /// plus the sending unit from tu_dvi. Errors are shown in a message box.
        /// </summary>
        private void P_HOI_PPNL()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string b_noi_gui = tu_dvi.Text;
            // The order of this array must match the parameter order CPN_HOI_PPNL expects.
            object[] p ={ b_ma_kh, b_loai_bp, b_tinh, b_huyen, b_noi_gui };
            DataTable dt = new DataTable();           
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL");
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
        /// Returns "C" only when the first cell of the CPN_HOI_PPNL_DV result for the active row's
        /// customer is "C". It returns "K" otherwise, including when the query fails or returns no
        /// rows, because the Rows[0] access then throws and is caught.
        /// </summary>
        private string P_HOI_PPNL_DV()
        {
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] p ={ b_ma_kh };
            string b_ppnl = "K";
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL_DV");
                if (dt.Rows[0][0] + "" == "C")
                {
                    b_ppnl = "C";
                }
            }
            catch (Exception)
            {
                b_ppnl = "K";
            }
            return b_ppnl;
        }
        //Them hoi tinh gom vat
        private string P_HOI_GOM_VAT()
        {
            string b_gv = "K";
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] p ={ b_ma_kh };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_HOI_GOM_VAT");
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][0] + "" == "C")
                    {
                        b_gv = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return b_gv;
        }
        /// <summary>
        /// Looks up the main charge for the active row and writes it to cuoc_chinh, bang_cuoc,
        /// cuoc_phat and cuoc_hx, and stores column 2 of the rate row in b_phu_phi. It then calls
        /// tong_cuoc1. Every early return skips that total update.
        /// </summary>
        private void cuoc_chinh1()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Removes mask placeholders and thousands separators, so "__1,250" becomes "1250".
            string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // When b_kluong_kg is "1", the weight is multiplied by 1000 before the lookup. For
            // example, "2.5" becomes "2500".
            if (b_kluong_kg == "1")
            {
                b_kluong = (double.Parse(b_kluong) * 1000).ToString();
            }
            //-------------------KTRA --- @ to int(chi NGT)
            se.se_nsd nsdh = se.Fse_KTRA();
            // For unit 210 the weight sent to the lookup is the larger of the entered weight and
            // the sum of kluong times so_luong over the se.b_dt_sk rows for this so_id.
            if (nsdh.ma_dvi == "210")
            {
                string b_so_id0 = gr_lke.ActiveRow.Cells["so_id"].Value + "";
                int kl_s = 0;
                DataTable dt_kl = null;
                int row_i = -1;
                try
                {
                    // A failed search leaves row_i at -1, which falls through to the database
                    // branch.
                    row_i = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id0);
                }
                catch { }
                if (row_i >= 0)
                {
                    dt_kl = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id0);
                }
                else
                {
                    // Rows are fetched through CPN_SK_XEM only when they are not already in
                    // se.b_dt_sk and so_id is above 100000. Otherwise dt_kl stays null.
                    if (double.Parse(b_so_id0) > 100000)
                    {
                        try
                        {
                            object[] p0 ={ b_so_id0 };
                            dt_kl = dbsql.Fdt_LKE(p0, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }
                try
                {
                    // Replaces the cached rows for this so_id with dt_kl. If that throws and dt_kl
                    // exists, the whole cache becomes a copy of dt_kl.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id0);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt_kl);
                }
                catch { if (dt_kl != null) { se.b_dt_sk = dt_kl.Copy(); } }
                try
                {
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id0)
                        {
                            kl_s += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                // Example: cached rows of 500 times 2 and 300 times 1 give kl_s 1300. That beats
                // an entered weight of 1000, so 1300 is used.
                if (kl_s > int.Parse(b_kluong))
                {
                    b_kluong = kl_s.ToString();
                }
            }

            int b_qte = 0;
            // The rate lookup is asked for international rates when the currency is USD or when
            // tn_qt shows "QT".
            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            if (tn_qt.Text == "QT") b_qte = 1;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch { }
            string b_cuoc = "";


            // With chk_dtac ticked, the rate table comes from the ma_bcuoc selection; when nothing
            // is selected, the failed ToString call yields "0". Otherwise the rate table is the
            // row's own bang_cuoc value.
            if (chk_dtac.Checked == true)
            {
                try
                {
                    b_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_cuoc = "0";
                }
            }
            else
            {
                b_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value + "";
            }
            try {
                // When khai_thac returns "C" and b_so_id_ctu is "0", the table chosen above is
                // dropped. The next check then restores only a non-empty, non-zero bang_cuoc from
                // the row, so in that case the row's own table is the only one used.
                if (lenh.FQL_KTRA("khai_thac") == "C" & b_so_id_ctu == "0")
                {
                    b_cuoc = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value + "" != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value + "" != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" & b_so_id_ctu == "0")
                {
                    b_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value + "";
                }
            }
            // Zeroing the charge first means any failed or rejected lookup below leaves the row at
            // 0, not at the previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            
            string b_noi_gui = tinh_gui.Text;
            // The entry date is passed as the integer produced by chuyen.CNG_SO.
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // P_CUOC_CHINH returns an empty table on failure. The Rows[0] accesses below then
                // throw, and the generic catch shows the message.
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_cuoc, b_loai_bp, b_kluong, b_tinh, b_huyen, b_qte, b_noi_gui, b_ngay_ht);
                // The first grid row sets the form currency from the rate row's ma_nt, defaulting
                // to "VND" when that is blank.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int row_i = 0;
                try {
                    row_i = gr_lke.ActiveCell.Row.Index;
                }
                catch { }
                // For these units every later row must have the same currency as the form. A
                // mismatch shows a message and returns with cuoc_chinh left at 0. For USD, the
                // same money formats as in the kluong branch are applied.
                if (nsdh.ma_dvi=="270" || nsdh.ma_dvi == "490" || nsdh.ma_dvi == "320"
                     || nsdh.ma_dvi == "680" || nsdh.ma_dvi == "681" || nsdh.ma_dvi == "682" || nsdh.ma_dvi == "683"
                     || nsdh.ma_dvi == "684"
                      || nsdh.ma_dvi == "685" || nsdh.ma_dvi == "686" || nsdh.ma_dvi == "687" || nsdh.ma_dvi == "688") {
                    if (row_i == 0) {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (row_i > 0) {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString()) {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD") {
                        string fm = "###.###.###";
                        if (nsdh.ma_dvi == "231") fm += ".##"; else fm += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fm;
                    }
                }
                
                // Unit 250 with these customer codes, and the units in the next list, accept a
                // zero charge. For everyone else a zero in column 0 shows a missing-rate error and
                // returns before anything is written.
                if (nsdh.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN")) {
                }
                else
                {
                    if (nsdh.ma_dvi == "520" || nsdh.ma_dvi == "720" || nsdh.ma_dvi == "740" || nsdh.ma_dvi == "741" || nsdh.ma_dvi == "150"
                         || nsdh.ma_dvi == "641" || nsdh.ma_dvi == "320" || nsdh.ma_dvi == "540" || nsdh.ma_dvi == "330" || nsdh.ma_dvi == "310"
                         || nsdh.ma_dvi == "631" || nsdh.ma_dvi == "160" || nsdh.ma_dvi == "363" || nsdh.ma_dvi == "366"
                         || nsdh.ma_dvi == "546" || nsdh.ma_dvi == "547" || nsdh.ma_dvi == "548"
                         || nsdh.ma_dvi == "256") {
                    }
                    else
                    {
                        if (dt.Rows[0][0] + "" == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước"); return;
                        }
                    }
                }
                // When the customer is flagged "C", the stored charge is the returned price
                // divided by 1.1 and rounded to a whole number. For example, 110000 becomes
                // 100000. The other cells are filled the same way in both branches.
                if(P_HOI_GOM_VAT() == "C")
                {
                    
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(dt.Rows[0][0].ToString())/1.1,0);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_cuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
                }
                else
                {
                   
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_cuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message); return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message); return;
            }
            tong_cuoc1();
        }
        /// <summary>
        /// Does the same lookup as cuoc_chinh1, but for the row at index b_dong rather than the
        /// active row. It skips the unit 210 package weight, the tn_qt check, the currency checks
        /// and the VAT division, and it finishes with tong_cuoc_dong for that row.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            if (b_kluong_kg == "1")
            {
                b_kluong = (double.Parse(b_kluong) * 1000).ToString();
            }
            int b_qte = 0;
            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch { }
            string b_cuoc = "";


            if (chk_dtac.Checked == true)
            {
                try
                {
                    b_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_cuoc = "0";
                }
            }
            else
            {
                b_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value + "";
            }
            try {              
                    // Here a "C" from khai_thac always clears the rate table, with no condition on
                    // b_so_id_ctu and no restore from the row.
                    if (lenh.FQL_KTRA("khai_thac") == "C" ) {
                        b_cuoc = "";
                    }              
            }
            catch { }
            // As in cuoc_chinh1, a failed or rejected lookup leaves this row's charge at 0 and
            // skips the total update.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_noi_gui = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd nsdh = se.Fse_KTRA();
            try
            {
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_cuoc, b_loai_bp, b_kluong, b_tinh, b_huyen, b_qte, b_noi_gui, b_ngay_ht);
                if (nsdh.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN")) {
                }
                else
                {
                    // This list of units allowed a zero charge is shorter than the one in
                    // cuoc_chinh1.
                    if (nsdh.ma_dvi == "520" || nsdh.ma_dvi == "740" || nsdh.ma_dvi == "741" || nsdh.ma_dvi == "641"
                         || nsdh.ma_dvi == "320"
                         || nsdh.ma_dvi == "548" || nsdh.ma_dvi == "547" || nsdh.ma_dvi == "548") {
                    }
                    else
                    {
                        if (dt.Rows[0][0] + "" == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước"); return;
                        }
                    }
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message); return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message); return;
            }
            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// Sends the ten values, in this order, to CPN_GTRI_CUOC_CHINH_1. On error it shows a
        /// message and returns an empty table, so callers must expect zero rows. The columns
        /// callers read are 0, 1, 2, 4 and ma_nt.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] p ={b_kieu,b_ma_kh,b_ma_dtac,b_loai_bp,b_kl,b_tinh,b_huyen,b_qte,b_gui_tu,b_ngay_ht };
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
        /// Returns an empty table without querying when the service code is blank. Errors come back
        /// as a single row whose message sits in a column named loi, not in a message box.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] p ={2,b_ma_kh,b_ma_dtac,b_dv,b_kl,b_tinh,b_huyen,b_qte,b_kgia,b_cchinh,b_noi_gui};
            DataTable dt = new DataTable();
            se.se_nsd nsdh = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] p1 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    // Unit 520 sends the twelve-value array, which ends with the date, to
                    // CPN_GTRI_CUOC_DV_LS. Every other unit sends the eleven-value array without
                    // the date to CPN_GTRI_CUOC_DV_1. Both arrays pass 2 in place of b_kieu.
                    if (nsdh.ma_dvi == "520")
                    {
                        dt = dbsql.Fdt_LKE(p1, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                    // dt is still the empty table created above when Fdt_LKE throws, so adding the
                    // loi column and a first row succeeds.
                    dt.Columns.Add("loi");
                    dt.Rows.Add();
                    dt.Rows[0][0] = ex.Message; 
            }
            return dt;
        }
        #endregion
    }
}
