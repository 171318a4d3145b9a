/*
 * Computes COD, main and extra charges for the active row of the gr_lke bill grid and handles the
 * bill-entry and grid events around them. Charges come from stored procedures called through
 * Cthuvien.dbsql.Fdt_LKE, and their results are written straight into the active row's cells.
 * tinh_cuoc_cod_tem stores the summed COD fees in the b_tem_cuoc_cod fields, and tinh_cuoc_cod
 * reads the b_tem_cuoc_dv fields after calling cuoc_bs_temp. luu_cod keeps one COD row per bill
 * number in the shared table Cthuvien.se.ket_qua. Pressing Enter in so_hieu loads a bill through
 * BILL_CT, which sets b_so_id_sdbs before the handler reads it again to decide whether chk_ngay is
 * shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuameFen.Classes;
using Infragstc = Infragistics.Win.UltraWinGrid;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap
    {
        /// <summary>
        /// Returns the first cell of the first row from CPN_GTRI_CUOC_CHINH_1 as text, or "" when
        /// the procedure returns no rows. Its parameters go in the order rate table, product type,
        /// weight, zone, and the zone comes from khaithac.cuoc_vung.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string kq;
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            string ma_dvi = se_nsd.ma_dvi;
            String v_vung_sp = Cthuvien.lenh.FQL_KTRA("vung_sp");
            // The product type sent to the zone lookup is "K" unless the vung_sp setting is "C";
            // the charge procedure below still gets the caller's b_lbp in either case.
            String v_lbp = "K";
            if (v_vung_sp == "C")
            {
                v_lbp = b_lbp;
            }
            int v_liensinh = 0;
            // Only the exact text "1" sets the flag to 1; any other district value, including "",
            // passes 0 to cuoc_vung.
            if (b_huyen == "1") v_liensinh = 1;
            string v_vung = Classes.khaithac.cuoc_vung(1, v_lbp, ma_dvi, b_tinh, v_liensinh, 0, b_ma_kh);
            object[] v_mang = { b_bcuoc, b_lbp, b_kl, v_vung };
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(v_mang, "CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0)
                kq = dt.Rows[0][0].ToString();
            else
                kq = "";
            return kq;
        }
        /// <summary>
        /// An empty parameter string skips the database call and returns a table with no columns
        /// and no rows, so callers must check Rows.Count before reading.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt = new DataTable();
            if (b_tso != "")
            {
                object[] v_mang = { b_tso };
                dt = Cthuvien.dbsql.Fdt_LKE(v_mang, "CPN_TSC_GT");
            }
            return dt;
        }
        /// <summary>
        /// Resets both b_tem_cuoc_cod fields to 0, then fills the COD cells of the active row for
        /// the given amount. When the amount is positive it looks up the customer and partner COD
        /// fees, adds them to the service charges, and adds a "Thu ..." note. Any other amount
        /// clears the COD cells only, leaving cuoc_bs and the note as they were.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {

            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;

            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt2 = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                // For unit 190 the grid's customer code is swapped for the P_HOI_MA_kh result
                // before any fee lookup.
                if (se_nsd.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_loai_hang = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                string b_phat = "0";
                string b_ma_dtac = "";
                // A null SelectedValue makes ToString throw, and the empty catch leaves the
                // partner code as "".
                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // Both overrides run in order, so for unit 630 "ASEAN" replaces any "TUPHAT" set
                // by the company-kind check.
                if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_dtac = "TUPHAT";
				if (se_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                
                try
                {
                    object[] v_mang = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_phat };
                    object[] v_mang1 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_phat, Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text) };
                    object[] v_mang2 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_phat, b_loai_hang };
                    // The listed units use CPN_MA_COD_SP_CT with the goods type as a sixth
                    // parameter; every other unit uses the five-parameter CPN_MA_COD_CT.
                    if (se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "185" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990")
                        dt = Cthuvien.dbsql.Fdt_LKE(v_mang2, "CPN_MA_COD_SP_CT");
                    else
                        dt = Cthuvien.dbsql.Fdt_LKE(v_mang, "CPN_MA_COD_CT");
                    
                    // The partner fees always come from CPN_MA_COD_CT, whatever procedure the
                    // customer lookup used.
                    object[] v_mang_dtac = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_phat };
                    dt2 = Cthuvien.dbsql.Fdt_LKE(v_mang_dtac, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    // When the partner lookup returns no row, both partner fee cells fall back to
                    // "0" and the method carries on.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt2.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt2.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double cuoc_bs = 0;
                    double cuoc_bs_dtac = 0;
                    int cuoc_bs_dt_cod = 0;
                    int cuoc_bs_dt_cod_dtac = 0;
                    // Runs before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read in the sums below.
                    cuoc_bs_temp();
                    try
                    {
                        // Fee text that int.Parse rejects, such as a decimal value, leaves the COD
                        // part at 0. Example: thu_ho 15000 plus chuyen_tien 5000 gives 20000, and
                        // with b_tem_cuoc_dv at 10000 cuoc_bs becomes 30000.
                        cuoc_bs_dt_cod = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch {; }
                    try
                    {
                        cuoc_bs_dt_cod_dtac = int.Parse(dt2.Rows[0]["thu_ho"].ToString()) + int.Parse(dt2.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch {; }
                    cuoc_bs = b_tem_cuoc_dv + cuoc_bs_dt_cod;
                    cuoc_bs_dtac = b_tem_cuoc_dv_dtac + cuoc_bs_dt_cod_dtac;
                    // The customer total goes to cuoc_bs and the partner total goes to
                    // cuoc_phat_bs.
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_bs_dtac;
                    string ghi_chu = "";
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
					{
                        // For company kinds 740 and 200 the note shows the full amount formatted
                        // by CH_CSO. The Contains check stops a repeat run from adding the same
                        // note twice, and units 150 and 550 never get it.
                        ghi_chu = " Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu))
                        {
                            if (se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "550")
                            { //không gan dđ0 kg
                            }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        // The amount is shown in thousands using integer division, so 250000 gives
                        // "Thu 250K; " and 1500 gives "Thu 1K; ". The cell read here is the one
                        // set from b_tien_cod a few lines above. Unit 150 skips adding this note.
                        ghi_chu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu))
                        {
                            if (se_nsd.ma_dvi == "150")
                            { //không gan dđ0 kg
                            }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
					
                    // For every unit except 150 the note is cut to its first 99 characters; any
                    // exception here is absorbed by the surrounding catch.
                    if (se_nsd.ma_dvi == "150")
                    { //không gan dđ0 kg
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // A zero or negative amount clears the bill links to "" and sets the amount and
                // all four fee cells to 0.
                gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
                gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
            }
        }
        /// <summary>
        /// Reads the COD amount from the active row's cod cell, using 0 when the text doesn't
        /// parse, and looks up customer and partner fees with CPN_MA_COD_CT only. It writes the
        /// four fee cells and stores each side's thu_ho plus chuyen_tien in b_tem_cuoc_cod and
        /// b_tem_cuoc_cod_dtac. When the amount is 0, or a lookup fails, those fields keep their
        /// previous values.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            int b_tien_cod = 0;
            try
            {
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { }
            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt2 = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                if (se_nsd.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_phat = "0";
                string b_ma_dtac = "";
                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // The partner code is overridden only when the row has no rate table ("" or "0").
                // The last matching rule wins, so unit 630 always ends with "ASEAN".
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_dtac = "TUPHAT";
                    if (se_nsd.ma_dvi == "530") b_ma_dtac = "VIPTP";
                    if (se_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                }
                try
                {
                    object[] v_mang = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_phat };
                    dt = Cthuvien.dbsql.Fdt_LKE(v_mang, "CPN_MA_COD_CT");

                    object[] v_mang_dtac = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_phat };
                    dt2 = Cthuvien.dbsql.Fdt_LKE(v_mang_dtac, "CPN_MA_COD_CT");

                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    // These partner cells have no fallback; if dt2 has no row, control jumps to
                    // the outer catch and both sums below are skipped.
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt2.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt2.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
                        b_tem_cuoc_cod = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch {; }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(dt2.Rows[0]["thu_ho"].ToString()) + int.Parse(dt2.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch {; }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Does the same COD lookup as tinh_cuoc_cod, but takes every input as a parameter instead
        /// of reading the grid. It writes the bill links, the amount and the four fee cells of the
        /// active row, and leaves cuoc_bs and the note alone.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();

            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt2 = new DataTable();

                string b_phat = "0";
                // Because && binds tighter than ||, this reads as "unit not in the list, or unit
                // is 990". Any unit outside the list gets "TUPHAT", and listed units keep the
                // caller's partner code: unit 650 keeps it, while unit 630, which is not listed,
                // first gets "TUPHAT" and then "ASEAN" on the next line.
                if (se_nsd.ma_dvi != "650" && se_nsd.ma_dvi != "260" && se_nsd.ma_dvi != "261" && se_nsd.ma_dvi != "262" &&
                    se_nsd.ma_dvi != "710" && se_nsd.ma_dvi != "720" && se_nsd.ma_dvi != "730" && se_nsd.ma_dvi != "740" && se_nsd.ma_dvi != "743" &&
                    se_nsd.ma_dvi != "170" && se_nsd.ma_dvi != "171" && se_nsd.ma_dvi != "172" &&
                    se_nsd.ma_dvi != "680" && se_nsd.ma_dvi != "681" && se_nsd.ma_dvi != "682" &&
                    se_nsd.ma_dvi != "683" && se_nsd.ma_dvi != "684" && se_nsd.ma_dvi != "685" &&
                    se_nsd.ma_dvi != "686" && se_nsd.ma_dvi != "687" && se_nsd.ma_dvi != "688" &&
                    se_nsd.ma_dvi != "689" && se_nsd.ma_dvi != "690" && se_nsd.ma_dvi != "691" &&
                    se_nsd.ma_dvi != "760" && se_nsd.ma_dvi != "144" && se_nsd.ma_dvi != "141" && se_nsd.ma_dvi != "180" && se_nsd.ma_dvi != "181" &&
                    se_nsd.ma_dvi != "182" && se_nsd.ma_dvi != "183" && se_nsd.ma_dvi != "184" && se_nsd.ma_dvi != "110" && se_nsd.ma_dvi != "120" && se_nsd.ma_dvi != "150" &&
                    se_nsd.ma_dvi != "190" && se_nsd.ma_dvi != "641" && se_nsd.ma_dvi != "280" &&
                    se_nsd.ma_dvi != "300" && se_nsd.ma_dvi != "260" && se_nsd.ma_dvi != "310" &&
                    se_nsd.ma_dvi != "320" && se_nsd.ma_dvi != "620" && se_nsd.ma_dvi != "470" &&
                    se_nsd.ma_dvi != "330" && se_nsd.ma_dvi != "350" && se_nsd.ma_dvi != "351" &&
                    se_nsd.ma_dvi != "642" && se_nsd.ma_dvi != "380" && se_nsd.ma_dvi != "390" &&
                    se_nsd.ma_dvi != "400" && se_nsd.ma_dvi != "401" && se_nsd.ma_dvi != "290" &&
                    se_nsd.ma_dvi != "420" && se_nsd.ma_dvi != "430" && se_nsd.ma_dvi != "440" &&
                    se_nsd.ma_dvi != "460" && se_nsd.ma_dvi != "500" && se_nsd.ma_dvi != "220" &&
                    se_nsd.ma_dvi != "340" && se_nsd.ma_dvi != "660" && se_nsd.ma_dvi != "631" &&
                    se_nsd.ma_dvi != "550" && se_nsd.ma_dvi != "510" && se_nsd.ma_dvi != "580" &&
                    se_nsd.ma_dvi != "240" && se_nsd.ma_dvi != "590" && se_nsd.ma_dvi != "591" &&
                    se_nsd.ma_dvi != "850" && se_nsd.ma_dvi != "900" && se_nsd.ma_dvi != "920" &&
                    se_nsd.ma_dvi != "910" && se_nsd.ma_dvi != "700" && se_nsd.ma_dvi != "710" && se_nsd.ma_dvi != "720" || se_nsd.ma_dvi == "990") b_ma_dtac = "TUPHAT";
                if (se_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                try
                {
                    object[] v_mang = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_phat };
                    dt = Cthuvien.dbsql.Fdt_LKE(v_mang, "CPN_MA_COD_CT");

                    object[] v_mang_dtac = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_phat };
                    dt2 = Cthuvien.dbsql.Fdt_LKE(v_mang_dtac, "CPN_MA_COD_CT");

                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt2.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt2.Rows[0]["chuyen_tien"].ToString();
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Builds a one-row table with eight text columns, where the integer arguments are stored
        /// as text. It then replaces any row with the same so_hieu in the shared
        /// Cthuvien.se.ket_qua by removing it first and adding this one.
        /// </summary>
        private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("so_hieu", typeof(string));
            dt.Columns.Add("so_cod", typeof(string));
            dt.Columns.Add("tien_hd", typeof(string));
            dt.Columns.Add("so_hd", typeof(string));
            dt.Columns.Add("cuoc_cod", typeof(string));
            dt.Columns.Add("cuoc_ct", typeof(string));
            dt.Columns.Add("cuoc_cod_dtac", typeof(string));
            dt.Columns.Add("cuoc_ct_dtac", typeof(string));
            dt.Rows.Add();
            dt.Rows[0][0] = b_so_hieu;
            dt.Rows[0][1] = b_so_cod;
            dt.Rows[0][2] = b_tien_cod;
            dt.Rows[0][3] = b_so_hd;
            dt.Rows[0][4] = b_cuoc_cod;
            dt.Rows[0][5] = b_cuoc_ct;
            dt.Rows[0][6] = b_cuoc_cod_dtac;
            dt.Rows[0][7] = b_cuoc_ct_dtac;
            // Marks the new row as unchanged before it is merged into the shared table.
            dt.AcceptChanges();
            try
            {
                Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt);
            }
            catch (Exception)
            {
                // If removing or adding throws, ket_qua becomes a copy of this single row, and any
                // rows it held before are dropped.
                Cthuvien.se.ket_qua = dt.Copy();
            }
        }
        /// <summary>
        /// Appends ret_ma_kh's text to the active grid cell, separated by a comma, or puts it in
        /// alone when the cell is blank; existing "A" plus "B" gives "A,B". Each text change
        /// appends again.
        /// </summary>
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                gr_lke.ActiveCell.Value =
                    ret_ma_kh.Text;

            }
            else
                gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value + "," + ret_ma_kh.Text;
        }
        private void btn_tt_Click(object sender, EventArgs e)
        {
            // Reuses the cpn_tt form when Ff_MO returns an open one and only creates a new
            // instance when it returns null.
            QuameFen.Forms.GD.cpn_tt fin1 = (QuameFen.Forms.GD.cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
            if (fin1 == null)
                fin1 = new QuameFen.Forms.GD.cpn_tt();
            fin1.Owner = this;
            fin1.Show();
            fin1.Activate();


        }

        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox handler passes its own checkbox and gr_lke to chon_cot.
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }

        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // b_xemlai is set before CHUYEN_HANG runs.
            b_xemlai = 1;
            CHUYEN_HANG("0", "0");
        }
        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box hides the exchange-rate label and box; unchecking shows them again and
            // resets the rate text to b_tg.
            if (chk_nt.Checked)
            {
                this.lbl_tg.Visible = false;
                this.ty_gia.Visible = false;
            }
            else
            {
                this.lbl_tg.Visible = true;
                this.ty_gia.Visible = true;
                this.ty_gia.Text = b_tg.ToString();
            }
        }

        private void dthu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dthu, gr_lke);
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // Clicking the grid clears b_enter; the ClickCell handler below does the same.
            b_enter = false;
        }

        /// <summary>
        /// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
        /// </summary>
        private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
            // GetContext returns null for elements that don't belong to a cell, such as headers,
            // and the current tool tip is then left as it is.
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// Runs on every key and sets b_xemlai to 1. On Enter with at least the minimum length (4,
        /// or 3 for units 300 and 990), it locks p_phi, tong_cuoc and vat, starts a new document
        /// when no existing bill is loaded, and loads the bill through BILL_CT. A short entry sets
        /// b_so_hieu_enter to "-1" and returns before the chk_ngay step; any other key sets it to
        /// "0".
        /// </summary>
        private void so_hieu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            b_xemlai = 1;
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            int min = 4;
            if (se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990")
            {
                min = 3;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Length >= min)
                {

                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    // While b_so_id_sdbs is "0" the document is reset and the grid's data source
                    // emptied before loading. BILL_CT can change b_so_id_sdbs, which the check at
                    // the end of this method then sees.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    b_chuyen_hang = "0";
                    BILL_CT();
                    // The bill number is matched in upper case, the same way BILL_CT searches.
                    int ii = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        double mm = double.Parse(gr_lke.Rows[ii].Cells["dthu"].Value.ToString());
                        // Same precedence as in tinh_cuoc_cod_exel: units outside the list, or
                        // 990, always go to edit mode on the bill cell. Listed units clear so_hieu
                        // for the next bill when the row's dthu is above 0, and otherwise go to
                        // edit mode.
                        if (se_nsd.ma_dvi != "650" && se_nsd.ma_dvi != "710" && se_nsd.ma_dvi != "720" &&
                        se_nsd.ma_dvi != "630" && se_nsd.ma_dvi != "730" && se_nsd.ma_dvi != "740" && se_nsd.ma_dvi != "743" &&
                        se_nsd.ma_dvi != "170" && se_nsd.ma_dvi != "171" && se_nsd.ma_dvi != "172" &&
                        se_nsd.ma_dvi != "680" && se_nsd.ma_dvi != "681" && se_nsd.ma_dvi != "682" &&
                        se_nsd.ma_dvi != "683" && se_nsd.ma_dvi != "684" && se_nsd.ma_dvi != "685" &&
                        se_nsd.ma_dvi != "686" && se_nsd.ma_dvi != "687" && se_nsd.ma_dvi != "688" &&
                        se_nsd.ma_dvi != "689" && se_nsd.ma_dvi != "690" && se_nsd.ma_dvi != "691" &&
                        se_nsd.ma_dvi != "760" && se_nsd.ma_dvi != "180" && se_nsd.ma_dvi != "181" &&
                        se_nsd.ma_dvi != "182" && se_nsd.ma_dvi != "183" && se_nsd.ma_dvi != "184" &&
                        se_nsd.ma_dvi != "110" && se_nsd.ma_dvi != "120" && se_nsd.ma_dvi != "150" &&
                        se_nsd.ma_dvi != "190" && se_nsd.ma_dvi != "641" && se_nsd.ma_dvi != "280" &&
                        se_nsd.ma_dvi != "300" && se_nsd.ma_dvi != "260" && se_nsd.ma_dvi != "310" &&
                        se_nsd.ma_dvi != "320" && se_nsd.ma_dvi != "620" && se_nsd.ma_dvi != "470" &&
                        se_nsd.ma_dvi != "330" && se_nsd.ma_dvi != "350" && se_nsd.ma_dvi != "351" &&
                        se_nsd.ma_dvi != "642" && se_nsd.ma_dvi != "380" && se_nsd.ma_dvi != "390" &&
                        se_nsd.ma_dvi != "400" && se_nsd.ma_dvi != "401" && se_nsd.ma_dvi != "290" &&
                        se_nsd.ma_dvi != "420" && se_nsd.ma_dvi != "430" && se_nsd.ma_dvi != "440" &&
                        se_nsd.ma_dvi != "460" && se_nsd.ma_dvi != "500" && se_nsd.ma_dvi != "220" &&
                        se_nsd.ma_dvi != "340" && se_nsd.ma_dvi != "660" &&
                        se_nsd.ma_dvi != "550" && se_nsd.ma_dvi != "510" && se_nsd.ma_dvi != "580" &&
                        se_nsd.ma_dvi != "240" && se_nsd.ma_dvi != "590" && se_nsd.ma_dvi != "591" &&
                        se_nsd.ma_dvi != "850" && se_nsd.ma_dvi != "900" && se_nsd.ma_dvi != "920" &&
                        se_nsd.ma_dvi != "910" && se_nsd.ma_dvi != "130" && se_nsd.ma_dvi != "700" && se_nsd.ma_dvi != "710" && se_nsd.ma_dvi != "720" || se_nsd.ma_dvi == "990")
                        {
                            gr_lke.Rows[ii].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            if (mm > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[ii].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

                            }
                        }
                    }
                    catch
                    {
                        // Reached when dthu can't be parsed or the row can't be read; it still
                        // tries to open the bill cell for editing and shows the exception text if
                        // that also fails.
                        try
                        {
                            gr_lke.Rows[ii].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }
                        catch (Exception er)
                        {
                            MessageBox.Show("lỗi:" + er.Message);
                        }
                    }
                }
                else
                {
                    b_so_hieu_enter = "-1";
                    return;

                }
            }
            else
            {
                b_so_hieu_enter = "0";

            }
            // When an existing bill is being edited (b_so_id_sdbs not "0"), chk_ngay is shown only
            // if the CPN/NBO permission query returns "C"; otherwise it is hidden.
            if (b_so_id_sdbs != "0")
            {
                String kc_cpn_ngay = Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q");
                if (kc_cpn_ngay == "C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else chk_ngay.Visible = false;
        }
        /// <summary>
        /// When the bill number is not in the grid yet, looks it up with CPN_SO_HIEU_CTU. A found
        /// bill stores its so_id in b_so_id_sdbs, shows btnchon and calls KTRA_BILL_SDBS with the
        /// document id first and the bill id second; a missing bill shows a message and returns
        /// focus to so_hieu. A bill already in the grid just has its so_hieu cell opened for
        /// editing.
        /// </summary>
        private void BILL_CT()
        {
            string v_so_hieu = so_hieu.Text;
            int ii = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", v_so_hieu.ToUpper());
            if (ii < 0)
            {
                object[] v_mang = { v_so_hieu };
                System.Data.DataTable dt1 = Cthuvien.dbsql.Fdt_LKE(v_mang, "CPN_SO_HIEU_CTU");
                if (dt1.Rows.Count > 0)
                {
                    string v_so_id = dt1.Rows[0]["so_id"].ToString();
                    string v_so_id_ctu = dt1.Rows[0]["so_id_ctu"].ToString();
                    b_so_id_sdbs = dt1.Rows[0]["so_id"].ToString();
                    btnchon.Visible = true;
                    KTRA_BILL_SDBS(v_so_id_ctu, v_so_id);
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
            else
            {
                gr_lke.Rows[ii].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            string v_loai_bin = "";
            try
            {

                // Any exception from the kieu_000 setting check is swallowed, so the
                // bill_a5_ttiep("xem") call below still runs.
                if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                {
                    v_loai_bin = "000";

                }

            }
            catch { }
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            bill_a5_ttiep("xem");
        }

    }
}
