/*
 * Computes shipping and COD charges for rows of gr_lke and handles several grid, button and
 * check-box events of the giao_dich_200 form. Charge lookups go through dbsql.Fdt_LKE with
 * stored-procedure names, and their results are written straight into cells of gr_lke.ActiveRow,
 * so a row must be active before any COD method runs. tinh_cuoc_cod and tinh_cuoc_cod_tem both
 * write the form fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. Pressing Enter in so_hieu leads
 * through BILL_CT either to an existing grid row or to a database lookup that sets b_so_id_sdbs.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Cthuvien;
using CrystalDecisions.Shared;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : fnhap
    {
        /// <summary>
        /// Resolves a zone string with khaithac.cuoc_vung, then passes b_bcuoc, b_lbp, b_kl and
        /// that zone to CPN_GTRI_CUOC_CHINH_1. It returns the first column of the first row as
        /// text, or an empty string when no row comes back.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string kq;
            se.se_nsd b_se = se.Fse_KTRA();
            string ma_dvi = b_se.ma_dvi;

            // s_loaibp stays "K" unless lenh.FQL_KTRA("vung_sp") returns "C"; only then does b_lbp
            // take part in the zone lookup. b_lbp is still passed to the stored procedure in both
            // cases.
            string s_loaibp = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
                s_loaibp = b_lbp;

            // Only the exact text "1" gives 1; anything else, including "" or " 1", gives 0.
            int s_huyen = 0;
            if (b_huyen == "1") s_huyen = 1;

            string s_vung = "";
            s_vung = QuameFen.Classes.khaithac.cuoc_vung(1, s_loaibp, ma_dvi, b_tinh, s_huyen, 0, b_ma_kh);

            object[] parms = { b_bcuoc, b_lbp, b_kl, s_vung };
            System.Data.DataTable dt = dbsql.Fdt_LKE(parms, "CPN_GTRI_CUOC_CHINH_1");
            // Only the first cell of the first row is used; any extra rows or columns are ignored.
            if (dt.Rows.Count > 0)
                kq = dt.Rows[0][0].ToString();
            else kq = "";
            return kq;
        }

        /// <summary>
        /// For an empty b_tso this returns a new DataTable with no rows or columns, so callers can
        /// test Rows.Count without a null check; otherwise it returns the CPN_TSC_GT result.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable kq = new DataTable();
            if (b_tso != "")
            {
                object[] parms = {  b_tso };
                kq = dbsql.Fdt_LKE(parms, "CPN_TSC_GT");
            }
            return kq;
        }

        /// <summary>
        /// Fills the COD cells of the active row for the amount b_tien_cod. It looks up the
        /// customer's and the partner's COD charges, stores each thu_ho and chuyen_tien pair, adds
        /// them to the service totals in cuoc_bs and cuoc_phat_bs, and prefixes a "Thu ..." note to
        /// ghi_chu. A zero or negative amount clears the COD cells instead.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            se.se_nsd se = Cthuvien.se.Fse_KTRA();

            // Both totals are reset to 0 on every call, whatever the amount, so values that
            // tinh_cuoc_cod_tem computed for an earlier row do not carry over.
            b_tem_cuoc_cod = 0; b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                DataTable tbl = new DataTable();
                DataTable tbl_dt = new DataTable();
                string s_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string s_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string s_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                // For ma_dvi "190", the grid's ma_kh is passed through P_HOI_MA_kh, and the
                // returned value is what the COD lookup uses.
                if (se.ma_dvi == "190")
                {
                    s_ma_kh = P_HOI_MA_kh(s_ma_kh);
                }
                string s_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string s_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                string s_tso = "0";


                string s_ma_dtac = "";
                // SelectedValue is null when nothing is chosen, and ToString then throws; the
                // empty catch leaves s_ma_dtac as "".
                try { s_ma_dtac = ma_bcuoc.SelectedValue.ToString(); }
                catch { }

                // These overrides run in order, so for ma_dvi "630" the partner code ends as
                // "ASEAN" even if b_kieu_cty matched first.
                if (b_kieu_cty == "740" || b_kieu_cty == "200") s_ma_dtac = "TUPHAT";

                if (se.ma_dvi == "630") s_ma_dtac = "ASEAN";

                try
                {
                    object[] parms = { s_ma_kh, b_tien_cod, s_tinh, s_huyen, s_tso };
                    object[] parms1 = { s_ma_kh, b_tien_cod, s_tinh, s_huyen, s_tso, chuyen.CNG_SO(ngay_nh.Text) };
                    object[] parms2 = { s_ma_kh, b_tien_cod, s_tinh, s_huyen, s_tso, s_loai_bp };
                    // The listed ma_dvi values call CPN_MA_COD_SP_CT with the row's loai_bp as a
                    // sixth argument; all others call CPN_MA_COD_CT with five. The partner lookup
                    // below uses CPN_MA_COD_CT in every case.
                    if (se.ma_dvi == "181" || se.ma_dvi == "180" || se.ma_dvi == "182" || se.ma_dvi == "183" ||
                        se.ma_dvi == "184" || se.ma_dvi == "185" || se.ma_dvi == "300" || se.ma_dvi == "990")
                    {
                        tbl = dbsql.Fdt_LKE(parms2, "CPN_MA_COD_SP_CT");// cuoc COD Sau phat
                    }
                    else
                        tbl = dbsql.Fdt_LKE(parms, "CPN_MA_COD_CT");// cuoc COD
                    object[] parms3 = { s_ma_dtac, b_tien_cod, s_tinh, s_huyen, s_tso };
                    tbl_dt = dbsql.Fdt_LKE(parms3, "CPN_MA_COD_CT");// cuoc COD
                    gr_lke.ActiveRow.Cells["so_cod"].Value = s_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = s_so_hieu;
                    // If the customer lookup returns no row, this line throws and the outer catch
                    // skips every later write. so_cod, tien_hd and so_hd already hold the new
                    // values, but the charge cells keep their old ones.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = tbl.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = tbl.Rows[0]["chuyen_tien"].ToString();
                    // A missing partner row does not stop the method: both partner cells fall back
                    // to "0" and the method continues.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = tbl_dt.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = tbl_dt.Rows[0]["chuyen_tien"].ToString();

                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double b_cuoc = 0;
                    double b_cuoc_dt = 0;

                    int temp_cuoc = 0, temp_cuoc_dt = 0;
                    // cuoc_bs_temp runs first; b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read in
                    // the sums that follow.
                    cuoc_bs_temp();

                    try
                    {
                        // A value that int.Parse rejects, such as "1500.5" or an empty cell,
                        // leaves temp_cuoc at 0 instead of failing the method. The same holds for
                        // the partner sum below.
                        temp_cuoc = int.Parse(tbl.Rows[0]["thu_ho"].ToString()) + int.Parse(tbl.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    { }
                    try
                    {
                        temp_cuoc_dt = int.Parse(tbl_dt.Rows[0]["thu_ho"].ToString()) + int.Parse(tbl_dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    { }
                    // Example: b_tem_cuoc_dv 30000, plus thu_ho 15000 and chuyen_tien 5000, gives
                    // a cuoc_bs of 50000.
                    b_cuoc = (b_tem_cuoc_dv + temp_cuoc);
                    b_cuoc_dt = (b_tem_cuoc_dv_dtac + temp_cuoc_dt);

                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dt;
                    string b_ghi_chu = "";
                    // There are two note formats. For these units the amount goes through
                    // chuyen.CH_CSO with -1. For all others it is shown in thousands by integer
                    // division, so 250000 becomes "Thu 250K; " and 1500 becomes "Thu 1K; ".
                    if (b_kieu_cty == "740" || b_kieu_cty == "200" || se.ma_dvi == "200")
                    {
                        b_ghi_chu = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
                        // The Contains check stops the same note from being prefixed again when
                        // the method runs twice for one amount. On this branch, ma_dvi "150" and
                        // "550" never get the prefix.
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu))
                        {
                            if (se.ma_dvi == "150" || se.ma_dvi == "550")
                            { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value;
                        }
                    }
                    else
                    {
                        // tien_hd was set to b_tien_cod above, so the parse sees a whole number,
                        // and the division truncates toward zero.
                        b_ghi_chu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000) + "K; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu))
                        {
                            // On this branch only ma_dvi "150" skips the prefix.
                            if (se.ma_dvi == "150")
                            { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value;
                        }
                    }
                    // This is the last write in the try block; for ma_dvi "150" ghi_chu keeps
                    // whatever length it has.
                    if (se.ma_dvi == "150")
                    { }
                    else

                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);

                }
                catch (Exception ex)
                { }
            }
            else
            {
                // With no COD amount the COD cells are cleared, while cuoc_bs, cuoc_phat_bs and
                // ghi_chu are left untouched.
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
        /// Recomputes the COD cells of the active row from that row's own cod cell, then stores the
        /// customer and partner COD sums in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. Unlike
        /// tinh_cuoc_cod, it does not touch so_cod, tien_hd, so_hd or ghi_chu, and it does not
        /// reset the two totals. When cod is 0 or not a whole number, the totals therefore keep
        /// their earlier values.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int n_cod = 0;
            try
            {
                // Empty or non-numeric cod text leaves n_cod at 0, and then no work is done.
                n_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { }
            if (n_cod > 0)
            {
                DataTable tbl = new DataTable();
                DataTable tbl_dt = new DataTable();
                string s_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string s_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string s_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                if (se.ma_dvi == "190")
                {
                    s_ma_kh = P_HOI_MA_kh(s_ma_kh);
                }
                string s_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string s_tso = "0";
                string s_ma_dtac = "";
                try { s_ma_dtac = ma_bcuoc.SelectedValue.ToString(); }
                catch { }
                // The partner overrides apply only when the row has no bang_cuoc, meaning an empty
                // cell or "0"; otherwise the ma_bcuoc selection stays the partner code. Later
                // checks win, so ma_dvi "630" ends as "ASEAN".
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") s_ma_dtac = "TUPHAT";
                    if (se.ma_dvi == "530") s_ma_dtac = "VIPTP";
                    if (se.ma_dvi == "630") s_ma_dtac = "ASEAN";
                }
                try
                {
                    object[] parms = { s_ma_kh, n_cod, s_tinh, s_huyen, s_tso };
                    // Both lookups here use CPN_MA_COD_CT, without the per-unit loai_bp variant
                    // that tinh_cuoc_cod uses.
                    tbl = dbsql.Fdt_LKE(parms, "CPN_MA_COD_CT");// cuoc COD
                    object[] parms1 = { s_ma_dtac, n_cod, s_tinh, s_huyen, s_tso };
                    tbl_dt = dbsql.Fdt_LKE(parms1, "CPN_MA_COD_CT");// cuoc COD
                    // A missing row in either result throws into the outer catch before the sums
                    // are computed, so the two totals stay as they were.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = tbl.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = tbl.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = tbl_dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = tbl_dt.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
                        b_tem_cuoc_cod = (int.Parse(tbl.Rows[0]["thu_ho"].ToString()) +
                            int.Parse(tbl.Rows[0]["chuyen_tien"].ToString()));
                    }
                    catch
                    { }
                    try
                    {
                        b_tem_cuoc_cod_dtac = (int.Parse(tbl_dt.Rows[0]["thu_ho"].ToString()) +
                            int.Parse(tbl_dt.Rows[0]["chuyen_tien"].ToString()));
                    }
                    catch
                    { }
                }

                catch
                { }
            }
        }

        /// <summary>
        /// Fills the COD cells of the active row from the arguments instead of from the grid. For
        /// the listed units the partner code is replaced by "TUPHAT", and for "630" by "ASEAN". No
        /// totals or note are written, and nothing happens when b_tien_cod is 0 or less.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable tbl = new DataTable();
                DataTable tbl_dt = new DataTable();
                string s_tso = "0";

                if (se.ma_dvi == "650" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" ||
                se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "730" || se.ma_dvi == "740" ||
                se.ma_dvi == "743" || se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" || se.ma_dvi == "680" ||
                se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" ||
                se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "691" || se.ma_dvi == "760" ||
                se.ma_dvi == "144" || se.ma_dvi == "141" ||
                se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" ||
                se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" || se.ma_dvi == "190" || se.ma_dvi == "641" ||
                se.ma_dvi == "280" || se.ma_dvi == "300" || se.ma_dvi == "260" || se.ma_dvi == "310" ||
                se.ma_dvi == "320" || se.ma_dvi == "620" || se.ma_dvi == "470" || se.ma_dvi == "330" ||
                  se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "642" || se.ma_dvi == "380" ||
                  se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "290" ||
                  se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "440" || se.ma_dvi == "460" ||
                 se.ma_dvi == "500" || se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" || se.ma_dvi == "631" ||
                 se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" || se.ma_dvi == "590" || se.ma_dvi == "591" ||
                 se.ma_dvi == "850" || se.ma_dvi == "900" || se.ma_dvi == "920" || se.ma_dvi == "910" ||
                 se.ma_dvi == "700" || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "990")
                    b_ma_dtac = "TUPHAT";
                // "630" is not in the list above, so this is the only branch that sets its partner
                // code.
                if(se.ma_dvi == "630")
                    b_ma_dtac = "ASEAN";
                
                try
                {
                    // The customer and partner lookups call CPN_MA_COD_CT with the same amount,
                    // tinh, huyen and s_tso; only the first argument differs.
                    object[] parms = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, s_tso };
                    tbl = dbsql.Fdt_LKE(parms, "CPN_MA_COD_CT");// cuoc COD
                    object[] parms1 = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, s_tso };
                    tbl_dt = dbsql.Fdt_LKE(parms1, "CPN_MA_COD_CT");// cuoc COD
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // An empty customer result throws here and skips the partner cells, while
                    // so_cod, tien_hd and so_hd already hold the new values.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = tbl.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = tbl.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = tbl_dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = tbl_dt.Rows[0]["chuyen_tien"].ToString();

                }
                catch
                { }

            }
        }

        /// <summary>
        /// Builds a one-row table of COD values for b_so_hieu and merges it into se.ket_qua.
        /// bang.P_BO_HANG removes rows matching so_hieu, and then bang.P_THEM_HANG adds the new
        /// one.
        /// </summary>
        private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            DataTable tbl = new DataTable();
            // Every column is typed string, so the int arguments below are stored as text; for
            // example, 25000 becomes "25000".
            tbl.Columns.Add("so_hieu", typeof(string));
            tbl.Columns.Add("so_cod", typeof(string));
            tbl.Columns.Add("tien_hd", typeof(string));
            tbl.Columns.Add("so_hd", typeof(string));
            tbl.Columns.Add("cuoc_cod", typeof(string));
            tbl.Columns.Add("cuoc_ct", typeof(string));
            tbl.Columns.Add("cuoc_cod_dtac", typeof(string));
            tbl.Columns.Add("cuoc_ct_dtac", typeof(string));

            tbl.Rows.Add();
            tbl.Rows[0][0] = b_so_hieu;
            tbl.Rows[0][1] = b_so_cod;
            tbl.Rows[0][2] = b_tien_cod;
            tbl.Rows[0][3] = b_so_hd;
            tbl.Rows[0][4] = b_cuoc_cod;
            tbl.Rows[0][5] = b_cuoc_ct;
            tbl.Rows[0][6] = b_cuoc_cod_dtac;
            tbl.Rows[0][7] = b_cuoc_ct_dtac;
            // AcceptChanges marks the new row as Unchanged before it is handed to P_THEM_HANG.
            tbl.AcceptChanges();

            try
            {
                bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.ket_qua, tbl);
            }
            catch (Exception ex)
            {
                // If either call throws, ket_qua becomes a copy of this one-row table, so any rows
                // it held before are no longer in it.
                se.ket_qua = tbl.Copy();
            }

        }

        /// <summary>
        /// Adds ret_ma_kh's text to the active grid cell as a comma-separated list. An empty or
        /// blank cell gets the text alone; otherwise "," and the text are appended.
        /// </summary>
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else
            {
                gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value + "," + ret_ma_kh.Text;
            }
        }

        /// <summary>
        /// When form2.Ff_MO("cpn_tt") returns a form, that instance is reused; otherwise a new
        /// cpn_tt is created. Either way this form becomes its owner, and it is shown and
        /// activated.
        /// </summary>
        private void btn_tt_Click(object sender, EventArgs e)
        {
            if ((cpn_tt)form2.Ff_MO("cpn_tt") == null)
            {
                cpn_tt frm = new cpn_tt();
                frm.Owner = this;
                frm.Show();
                frm.Activate();
            }
            else
            {
                cpn_tt frm = (cpn_tt)form2.Ff_MO("cpn_tt");
                frm.Owner = this;
                frm.Show();
                frm.Activate();
            }
        }

        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the bill_dtac check box and gr_lke to chon_cot; the phong and dthu handlers
            // below do the same with their own boxes.
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // b_xemlai is set to 1 before CHUYEN_HANG("0", "0") runs, so that call sees the flag
            // already set.
            b_xemlai = 1;
            CHUYEN_HANG("0", "0");
        }

        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // Checking chk_nt hides lbl_tg and ty_gia. Unchecking shows them again and refills
            // ty_gia from b_tg, overwriting anything typed there.
            if (chk_nt.Checked)
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }
        }

        private void dthu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dthu, gr_lke);
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // A click on the grid, or on one of its cells in the handler below, resets b_enter to
            // false.
            b_enter = false;
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
        /// </summary>
        private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
            // When the element under the mouse is not inside a cell, the cast gives null and the
            // tool tip set earlier is left as it is.
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        /// <summary>
        /// On Enter, with at least i_len characters in so_hieu, this locks the p_phi, tong_cuoc and
        /// vat columns, opens the bill through BILL_CT, and moves focus into that bill's grid row.
        /// b_so_hieu_enter records the outcome: "1" after the branch for units not in the list,
        /// "-1" when the text is too short, and "0" for any other key.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            b_xemlai = 1;
            se.se_nsd se = Cthuvien.se.Fse_KTRA();

            // The minimum length is 4 characters, or 3 for ma_dvi "300" and "990"; so "AB1" passes
            // only for those two units.
            int i_len = 4;
            if (se.ma_dvi == "300" || se.ma_dvi == "990")
            {
                i_len = 3;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Length >= i_len)
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // When b_so_id_sdbs is "0", ctu_moi runs and ultraDataSource1 is emptied
                    // before BILL_CT; any other value keeps the current rows.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    b_chuyen_hang = "0";
                    BILL_CT();
                    int nRow;
                    // The row is searched again after BILL_CT, because BILL_CT may have loaded it.
                    // BILL_CT treats a negative result as not found; indexing Rows with a negative
                    // value throws, which sends control to the catch below.
                    nRow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());

                    try
                    {
                        double d_dthu = 0;
                        d_dthu = double.Parse(gr_lke.Rows[nRow].Cells["dthu"].Value.ToString());
                        // For the listed units, focus always moves to the cell after so_hieu in
                        // the found row. Other units do this only when dthu is 0 or less; with a
                        // positive dthu they clear so_hieu and keep focus there for the next
                        // number.
                        if (se.ma_dvi == "650" || se.ma_dvi == "710" || se.ma_dvi == "720" ||
                        se.ma_dvi == "630" || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "743" ||
                        se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" || se.ma_dvi == "680" ||
                        se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" ||
                        se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "691" || se.ma_dvi == "760" ||
                        se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" ||
                        se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" || se.ma_dvi == "190" || se.ma_dvi == "641" ||
                        se.ma_dvi == "280" || se.ma_dvi == "300" || se.ma_dvi == "260" || se.ma_dvi == "310" ||
                                      se.ma_dvi == "320" || se.ma_dvi == "620" || se.ma_dvi == "470" || se.ma_dvi == "330" ||
                                        se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "642" || se.ma_dvi == "380" ||
                                        se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "290" ||
                                        se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "440" || se.ma_dvi == "460" ||
                                       se.ma_dvi == "500" || se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" ||
                                       se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" || se.ma_dvi == "590" || se.ma_dvi == "591" ||
                                       se.ma_dvi == "850" || se.ma_dvi == "900" || se.ma_dvi == "920" || se.ma_dvi == "910" ||
                                       se.ma_dvi == "130" || se.ma_dvi == "700" || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "990")
                            {
                                gr_lke.Rows[nRow].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                            }
                            else
                            {
                                if (d_dthu > 0)
                                {
                                    so_hieu.Text = "";
                                    so_hieu.Focus();
                                    b_so_hieu_enter = "1";
                                }
                                else
                                {
                                    gr_lke.Rows[nRow].Cells["so_hieu"].Activate();
                                    gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                                }
                                b_so_hieu_enter = "1";
                            }
                    }
                    catch
                    {
                        // Reached when dthu is empty or not a number, or when the row was not
                        // found. The plain focus move is retried, and any further error is shown
                        // in a message box.
                        try
                        {
                            gr_lke.Rows[nRow].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                        }
                        catch (Exception ex) { MessageBox.Show("lỗi:" + ex.Message); }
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
            // chk_ngay is shown only when b_so_id_sdbs is not "0" and lenh.FQL_HOI_Q("CPN", "NBO",
            // "Q") returns "C". This step also runs for keys other than Enter.
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    chk_ngay.Visible = true;
                }
                else chk_ngay.Visible = false;
            }
            else chk_ngay.Visible = false;
        }

        /// <summary>
        /// If gr_lke already has a row with this so_hieu, compared in upper case, focus moves to
        /// the cell after it. Otherwise CPN_SO_HIEU_CTU is queried, and the first match's so_id and
        /// so_id_ctu go to KTRA_BILL_SDBS. An unknown number shows a message and returns focus to
        /// so_hieu.
        /// </summary>
        private void BILL_CT()
        {
            string s_so_hieu = so_hieu.Text;

            int nRow;
            nRow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", s_so_hieu.ToUpper());
            if (nRow >= 0)
            {
                gr_lke.Rows[nRow].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.NextCellByTab);
            }
            else
            {
                object[] parms = { s_so_hieu };
                DataTable tbl = dbsql.Fdt_LKE(parms, "CPN_SO_HIEU_CTU");
                if (tbl.Rows.Count > 0)
                {
                    string s_so_id = tbl.Rows[0]["so_id"].ToString();
                    string s_so_id_ctu = tbl.Rows[0]["so_id_ctu"].ToString();
                    // From here on b_so_id_sdbs holds so_id, so the next Enter in so_hieu skips
                    // ctu_moi and the grid clear, and chk_ngay can be shown.
                    b_so_id_sdbs = tbl.Rows[0]["so_id"].ToString();
                    btnchon.Visible = true;
                    KTRA_BILL_SDBS(s_so_id_ctu, s_so_id);
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        /// <summary>
        /// Chooses the print path by ma_dvi. The listed units call bill_temp_NOCrystalAsync when
        /// mau_in's third item (index 2) is selected, and bill_a5_ttiep("X") otherwise. Every other
        /// unit calls bill_a5("xem"), since both remaining branches make the same call. Because the
        /// handler is async void, an exception from the awaited call is raised on the UI thread
        /// instead of being returned.
        /// </summary>
        private async void btn_in_Click(object sender, EventArgs e)
        {
            se.se_nsd se = Cthuvien.se.Fse_KTRA();

            if (se.ma_dvi == "200" || se.ma_dvi == "330" ||
				se.ma_dvi == "743" || se.ma_dvi == "740" ||se.ma_dvi == "930" ||
                se.ma_dvi == "550" || se.ma_dvi == "520" || se.ma_dvi == "830" || se.ma_dvi == "831")
            {
                if(mau_in.SelectedIndex == 2)
                {
                    await bill_temp_NOCrystalAsync();
                }
                else
                {
                    bill_a5_ttiep("X");
                }
            }
            else
                if (se.ma_dvi == "650" || se.ma_dvi == "655")
                bill_a5("xem");
            else
                bill_a5("xem");
        }
    }
}
