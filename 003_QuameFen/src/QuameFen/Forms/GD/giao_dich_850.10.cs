/*
 * Works out charges for the active row of grid gr_lke by calling database procedures through
 * Cthuvien.dbsql.Fdt_LKE, writes the results back into that row's cells, and stages one cod row
 * per so_hieu in the shared table Cthuvien.se.ket_qua. The three cod methods each fetch two rate
 * rows from CPN_MA_COD_CT or a variant: one for the row's ma_kh and one for a second code (b_dtac
 * or b_ma_dtac) that comes from ma_bcuoc or is forced by the user's ma_dvi. They fill the
 * cuoc_cod/cuoc_ct cells and their _dtac counterparts. tinh_cuoc_cod and tinh_cuoc_cod_tem also
 * set the class fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, and tinh_cuoc_cod adds the
 * b_tem_cuoc_dv fields into cuoc_bs and cuoc_phat_bs. The remaining handlers toggle grid columns
 * through chon_cot, open cpn_tt, or reset the b_enter flag.
 */
using DevComponents.DotNetBar.Controls;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using QuameFen.Classes;
using Cthuvien;
using System.Net.Mail;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : fnhap
    {
        #region  TINH CUOC, Luu

        /// <summary>
        /// Returns the first column of the first row of CPN_GTRI_CUOC_CHINH_1 as text, or "" when
        /// the procedure returns no rows; the region value it sends comes from khaithac.cuoc_vung
        /// for the signed-in user's unit.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh,string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string b_tien = "";
            se.se_nsd c_user = se.Fse_KTRA();
            string b_dvi = c_user.ma_dvi;
            // b_dt stays "K" unless the vung_sp setting reads "C", so b_lbp only influences the
            // region lookup under that setting.
            string b_dt = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_dt = b_lbp;
            }
            int b_h = 0;
            // Only the exact string "1" gives b_h = 1; any other b_huyen, including "" or "01",
            // passes 0.
            if (b_huyen == "1")
                b_h = 1;

            // The region lookup receives the user's unit b_dvi and the customer code, and its
            // string result becomes the last value sent to the main charge procedure.
            string l_goc = khaithac.cuoc_vung(1, b_dt, b_dvi, b_tinh, b_h, 0, b_ma_kh);

            object[] p1 = { b_bcuoc, b_lbp, b_kl, l_goc };
            DataTable l_kq = Cthuvien.dbsql.Fdt_LKE(p1, "CPN_GTRI_CUOC_CHINH_1");
            if (l_kq.Rows.Count > 0)
                b_tien = l_kq.Rows[0][0].ToString(); else b_tien = "";
            return b_tien;
        }

        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable l_kq = new DataTable();
            // An empty b_tso skips the database call and returns a DataTable with no columns and
            // no rows, so a caller reading a column by name must allow for that.
            if (b_tso != "")
            {
                object[] p1 = { b_tso };
                l_kq = Cthuvien.dbsql.Fdt_LKE(p1, "CPN_TSC_GT");
            }
            return l_kq;
        }
        /// <summary>
        /// Resets both b_tem_cuoc_cod fields to 0 first, so a zero cod amount leaves them at 0.
        /// Both branches read or write gr_lke.ActiveRow, so a row must be active before this is
        /// called.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            se.se_nsd c_user = se.Fse_KTRA();
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                DataTable db = new DataTable();
                DataTable db_dtac = new DataTable();
                var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                var b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                var b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                // b_bcuoc is fixed at "0" here and fills the fifth value of every lookup array
                // below.
                string b_bcuoc = "0";
                string b_dtac = "";
                // When ma_bcuoc has no selection, SelectedValue.ToString() throws, and the empty
                // catch keeps b_dtac at "".
                try
                {
                    b_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // For the units listed, the ma_bcuoc choice is replaced by "TUPHAT". Units 261 and
                // 262 get the same value from the next check, and 630 gets "ASEAN". Later
                // assignments win, so the order of these checks matters.
                if (c_user.ma_dvi == "650" || c_user.ma_dvi == "710" || c_user.ma_dvi == "720" || c_user.ma_dvi == "730" || c_user.ma_dvi == "740"
                    || c_user.ma_dvi == "680" || c_user.ma_dvi == "681" || c_user.ma_dvi == "682" || c_user.ma_dvi == "683" || c_user.ma_dvi == "684" || c_user.ma_dvi == "685" || c_user.ma_dvi == "686" || c_user.ma_dvi == "687" || c_user.ma_dvi == "688" || c_user.ma_dvi == "689" || c_user.ma_dvi == "690" || c_user.ma_dvi == "691"
                     || c_user.ma_dvi == "170" || c_user.ma_dvi == "171" || c_user.ma_dvi == "172" || c_user.ma_dvi == "760" || c_user.ma_dvi == "144" || c_user.ma_dvi == "141"
                    || c_user.ma_dvi == "140" || c_user.ma_dvi == "180" || c_user.ma_dvi == "181" || c_user.ma_dvi == "182" || c_user.ma_dvi == "183" || c_user.ma_dvi == "184"
                    || c_user.ma_dvi == "110" || c_user.ma_dvi == "120" || c_user.ma_dvi == "150" || c_user.ma_dvi == "190" || c_user.ma_dvi == "641" || c_user.ma_dvi == "280" || c_user.ma_dvi == "300"
                    || c_user.ma_dvi == "260" || c_user.ma_dvi == "310" || c_user.ma_dvi == "320" || c_user.ma_dvi == "330" || c_user.ma_dvi == "350" || c_user.ma_dvi == "642"
                    || c_user.ma_dvi == "380" || c_user.ma_dvi == "390" || c_user.ma_dvi == "400" || c_user.ma_dvi == "290" || c_user.ma_dvi == "420" || c_user.ma_dvi == "430"
                    || c_user.ma_dvi == "440" || c_user.ma_dvi == "460" || c_user.ma_dvi == "500" || c_user.ma_dvi == "220" || c_user.ma_dvi == "340" || c_user.ma_dvi == "660" || c_user.ma_dvi == "631"
                    || c_user.ma_dvi == "550" || c_user.ma_dvi == "510" || c_user.ma_dvi == "580" || c_user.ma_dvi == "240" || c_user.ma_dvi == "590" || c_user.ma_dvi == "570"
                    || c_user.ma_dvi == "100" || c_user.ma_dvi == "820" || c_user.ma_dvi == "480" || c_user.ma_dvi == "150")
                    b_dtac = "TUPHAT";

                if (c_user.ma_dvi == "260" || c_user.ma_dvi == "261" || c_user.ma_dvi == "262")
                    b_dtac = "TUPHAT";

                if (c_user.ma_dvi == "630")
                    b_dtac = "ASEAN";
                try
                {
                    object[] p1 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_bcuoc};
                    object[] p1a = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_bcuoc, chuyen.CNG_SO(ngay_nh.Text) };
                    object[] p2 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_bcuoc, b_lbp };
                    if (c_user.ma_dvi == "520")
                    {
                        db = Cthuvien.dbsql.Fdt_LKE(p1a, "CPN_MA_COD_LS_CT");
                    }
                    else if (c_user.ma_dvi == "181" || c_user.ma_dvi == "180" || c_user.ma_dvi == "182" || c_user.ma_dvi == "183" || c_user.ma_dvi == "184" || c_user.ma_dvi == "185"
                        || c_user.ma_dvi == "300")
                    {
                        db = Cthuvien.dbsql.Fdt_LKE(p2, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                        db = Cthuvien.dbsql.Fdt_LKE(p1, "CPN_MA_COD_CT");
                    }
                    object[] p3 = { b_dtac, b_tien_cod, b_tinh, b_huyen, b_bcuoc };
                    db_dtac = Cthuvien.dbsql.Fdt_LKE(p3, "CPN_MA_COD_CT");


                    // so_cod and so_hd both take the row's so_hieu, and tien_hd takes the cod
                    // amount. These three writes happen before any rate row is read.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;

                    // If db came back empty, Rows[0] throws here and the outer empty catch ends
                    // the method. The three cells above stay set while the charge, total and note
                    // cells keep their old values.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = db.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = db.Rows[0]["chuyen_tien"].ToString();

                    // A missing or unreadable second-code rate does not stop the method; both
                    // _dtac cells fall back to "0".
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = db_dtac.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = db_dtac.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double b_tien_cod_12 = 0;
                    double b_tien_cod_12_dtac = 0;

                    int b_cod = 0;
                    int b_cod_dtac = 0;
                    cuoc_bs_temp();

                    try
                    {
                        // Example: thu_ho 15000 and chuyen_tien 5000 give b_cod 20000. If either
                        // value is not an integer string, b_cod stays 0 instead of aborting.
                        b_cod = int.Parse(db.Rows[0]["thu_ho"].ToString()) + int.Parse(db.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        b_cod_dtac = int.Parse(db_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(db_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    // Example: b_tem_cuoc_dv 30000 plus b_cod 20000 puts 50000 in cuoc_bs. The
                    // second-code total goes to cuoc_phat_bs.
                    b_tien_cod_12 = b_tem_cuoc_dv + b_cod;
                    b_tien_cod_12_dtac = b_tem_cuoc_dv_dtac + b_cod_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tien_cod_12;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tien_cod_12_dtac;
                    string b_nd = "";
                    // For these units the note prefix is built by chuyen.CH_CSO from tien_hd with
                    // -1 as its second argument. Every other unit uses the thousands form below.
                    // The Contains check keeps the same prefix from being added twice.
                    if (c_user.ma_dvi == "200" || c_user.ma_dvi == "740" || c_user.ma_dvi == "741" || c_user.ma_dvi == "730" || c_user.ma_dvi == "170" || c_user.ma_dvi == "171" || c_user.ma_dvi == "172"
                        || c_user.ma_dvi == "680" || c_user.ma_dvi == "681" || c_user.ma_dvi == "682" || c_user.ma_dvi == "683" || c_user.ma_dvi == "684" || c_user.ma_dvi == "685"
                        || c_user.ma_dvi == "686" || c_user.ma_dvi == "687" || c_user.ma_dvi == "688" || c_user.ma_dvi == "689" || c_user.ma_dvi == "690" || c_user.ma_dvi == "691"
                        || c_user.ma_dvi == "760" || c_user.ma_dvi == "144"
                        || c_user.ma_dvi == "110" || c_user.ma_dvi == "120" || c_user.ma_dvi == "150" || c_user.ma_dvi == "190" || c_user.ma_dvi == "280" || c_user.ma_dvi == "300"
                        || c_user.ma_dvi == "260" || c_user.ma_dvi == "310" || c_user.ma_dvi == "320" || c_user.ma_dvi == "330" || c_user.ma_dvi == "350" || c_user.ma_dvi == "642"
                        || c_user.ma_dvi == "380" || c_user.ma_dvi == "390" || c_user.ma_dvi == "400" || c_user.ma_dvi == "290" || c_user.ma_dvi == "420" || c_user.ma_dvi == "430"
                        || c_user.ma_dvi == "440" || c_user.ma_dvi == "460" || c_user.ma_dvi == "500" || c_user.ma_dvi == "220" || c_user.ma_dvi == "340" || c_user.ma_dvi == "660"
                        || c_user.ma_dvi == "550" || c_user.ma_dvi == "510" || c_user.ma_dvi == "580" || c_user.ma_dvi == "240" || c_user.ma_dvi == "590" || c_user.ma_dvi == "570" || c_user.ma_dvi == "100"
                        || c_user.ma_dvi == "820")
                    {
                        b_nd = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_nd))
                        {
                            // Units 150 and 550 keep their note unchanged even when the prefix is
                            // missing.
                            if (c_user.ma_dvi == "150" || c_user.ma_dvi == "550") { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_nd + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        // The amount is shown in thousands by integer division: tien_hd 250000
                        // gives "Thu 250K; " and 1500 gives "Thu 1K; ". Text that is not an
                        // integer throws into the outer catch, so the note and the truncation
                        // below are skipped.
                        b_nd = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_nd))
                        {
                            if (c_user.ma_dvi == "150") { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_nd + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    // A note of at least 99 characters is cut to its first 99. For a shorter note,
                    // Substring throws and the empty catch ends the method with the note as
                    // written above. Unit 150 skips this step.
                    if (c_user.ma_dvi == "150") { }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // A cod amount of zero or less clears the cod cells. cuoc_bs, cuoc_phat_bs and
                // ghi_chu are left as they were.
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
        /// Takes the cod amount from the row's own cod cell; empty or non-integer text leaves it at
        /// 0 and nothing is done. Unlike tinh_cuoc_cod, it does not zero the b_tem_cuoc_cod fields
        /// first, so a zero amount leaves their previous values in place. It writes only the four
        /// rate cells and those two fields.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            se.se_nsd c_user = se.Fse_KTRA();
            int b_tien_cod = 0;
            try
            {
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { }
            if (b_tien_cod > 0)
            {
                DataTable db = new DataTable();
                DataTable db_dtac = new DataTable();
                var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                var b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                var b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_bcuoc = "0";
                string b_dtac = "";
                try
                {
                    b_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // The unit overrides apply only when the row has no rate table ("" or "0").
                // Otherwise the ma_bcuoc selection stands. This list adds 531, and units 530 and
                // 533–535 map to "VIPTP".
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (c_user.ma_dvi == "650" || c_user.ma_dvi == "260" || c_user.ma_dvi == "261" || c_user.ma_dvi == "262" || c_user.ma_dvi == "710" || c_user.ma_dvi == "720" || c_user.ma_dvi == "730" || c_user.ma_dvi == "740"
                         || c_user.ma_dvi == "170" || c_user.ma_dvi == "171" || c_user.ma_dvi == "172" || c_user.ma_dvi == "680" || c_user.ma_dvi == "681" || c_user.ma_dvi == "682"
                         || c_user.ma_dvi == "683" || c_user.ma_dvi == "684" || c_user.ma_dvi == "685" || c_user.ma_dvi == "686" || c_user.ma_dvi == "687" || c_user.ma_dvi == "688"
                        || c_user.ma_dvi == "689" || c_user.ma_dvi == "690" || c_user.ma_dvi == "691" || c_user.ma_dvi == "760" || c_user.ma_dvi == "144" || c_user.ma_dvi == "141"
                        || c_user.ma_dvi == "140" || c_user.ma_dvi == "180" || c_user.ma_dvi == "181" || c_user.ma_dvi == "182" || c_user.ma_dvi == "183" || c_user.ma_dvi == "184"
                        || c_user.ma_dvi == "110" || c_user.ma_dvi == "120" || c_user.ma_dvi == "150" || c_user.ma_dvi == "190" || c_user.ma_dvi == "641" || c_user.ma_dvi == "280" || c_user.ma_dvi == "300"
                        || c_user.ma_dvi == "260" || c_user.ma_dvi == "310" || c_user.ma_dvi == "320" || c_user.ma_dvi == "330" || c_user.ma_dvi == "350" || c_user.ma_dvi == "350" || c_user.ma_dvi == "642"
                        || c_user.ma_dvi == "380" || c_user.ma_dvi == "390" || c_user.ma_dvi == "400" || c_user.ma_dvi == "290" || c_user.ma_dvi == "420" || c_user.ma_dvi == "430"
                        || c_user.ma_dvi == "440" || c_user.ma_dvi == "460" || c_user.ma_dvi == "500" || c_user.ma_dvi == "220" || c_user.ma_dvi == "340" || c_user.ma_dvi == "660" || c_user.ma_dvi == "631"
                        || c_user.ma_dvi == "550" || c_user.ma_dvi == "510" || c_user.ma_dvi == "580" || c_user.ma_dvi == "240" || c_user.ma_dvi == "590" || c_user.ma_dvi == "570" || c_user.ma_dvi == "100" || c_user.ma_dvi == "820" || c_user.ma_dvi == "531" || c_user.ma_dvi == "480" || c_user.ma_dvi == "150")
                        b_dtac = "TUPHAT";

                    if (c_user.ma_dvi == "530" || c_user.ma_dvi == "533" || c_user.ma_dvi == "534" || c_user.ma_dvi == "535")
                        b_dtac = "VIPTP";
                    if (c_user.ma_dvi == "630")
                        b_dtac = "ASEAN";
                }
                try
                {
                    object[] p1 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_bcuoc };
                    // Both lookups use the plain five-value procedure, with no unit-specific
                    // variants. If either table is empty, Rows[0] throws and the outer catch skips
                    // every remaining write, including the fields.
                    db = Cthuvien.dbsql.Fdt_LKE(p1, "CPN_MA_COD_CT");
                    object[] p2 = { b_dtac, b_tien_cod, b_tinh, b_huyen, b_bcuoc };
                    db_dtac = Cthuvien.dbsql.Fdt_LKE(p2, "CPN_MA_COD_CT");


                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = db.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = db.Rows[0]["chuyen_tien"].ToString();

                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = db_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = db_dtac.Rows[0]["chuyen_tien"].ToString();
                    // If a value does not parse, the field keeps whatever it held before rather
                    // than dropping to 0.
                    try
                    {                 
                        b_tem_cuoc_cod = int.Parse(db.Rows[0]["thu_ho"].ToString()) + int.Parse(db.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(db_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(db_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                }
                catch { }
            }
        }
        /// <summary>
        /// Takes its inputs as parameters instead of reading them from the row, but still writes
        /// into gr_lke.ActiveRow. Here b_dtac is "0" and fills the slot the other methods fill with
        /// b_bcuoc. The second code is b_ma_dtac, which is replaced for the listed units. No
        /// totals, note or class fields are updated.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod,string b_tinh,string b_huyen,string b_ma_kh, string b_so_hieu,string b_ma_dtac)
        {
            se.se_nsd c_user = se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable db = new DataTable();
                DataTable db_dtac = new DataTable();
                var b_dtac = "0";
                // Same override list as in tinh_cuoc_cod_tem, minus 531, and with no bang_cuoc
                // condition: for these units the caller's b_ma_dtac is always replaced.
                if (c_user.ma_dvi == "650" || c_user.ma_dvi == "260" || c_user.ma_dvi == "261" || c_user.ma_dvi == "262" || c_user.ma_dvi == "710" || c_user.ma_dvi == "720" || c_user.ma_dvi == "730" || c_user.ma_dvi == "740"
                    || c_user.ma_dvi == "170" || c_user.ma_dvi == "171" || c_user.ma_dvi == "172" || c_user.ma_dvi == "680" || c_user.ma_dvi == "681" || c_user.ma_dvi == "682"
                    || c_user.ma_dvi == "683" || c_user.ma_dvi == "684" || c_user.ma_dvi == "685" || c_user.ma_dvi == "686" || c_user.ma_dvi == "687" || c_user.ma_dvi == "688"
                    || c_user.ma_dvi == "689" || c_user.ma_dvi == "690" || c_user.ma_dvi == "691" || c_user.ma_dvi == "760" || c_user.ma_dvi == "144" || c_user.ma_dvi == "141"
                    || c_user.ma_dvi == "140" || c_user.ma_dvi == "180" || c_user.ma_dvi == "181" || c_user.ma_dvi == "182" || c_user.ma_dvi == "183" || c_user.ma_dvi == "184"
                    || c_user.ma_dvi == "110" || c_user.ma_dvi == "120" || c_user.ma_dvi == "150" || c_user.ma_dvi == "190" || c_user.ma_dvi == "641" || c_user.ma_dvi == "280" || c_user.ma_dvi == "300"
                    || c_user.ma_dvi == "260" || c_user.ma_dvi == "310" || c_user.ma_dvi == "320" || c_user.ma_dvi == "330" || c_user.ma_dvi == "350" || c_user.ma_dvi == "642"
                    || c_user.ma_dvi == "380" || c_user.ma_dvi == "390" || c_user.ma_dvi == "400" || c_user.ma_dvi == "290" || c_user.ma_dvi == "420" || c_user.ma_dvi == "430"
                    || c_user.ma_dvi == "440" || c_user.ma_dvi == "460" || c_user.ma_dvi == "500" || c_user.ma_dvi == "220" || c_user.ma_dvi == "340" || c_user.ma_dvi == "660" || c_user.ma_dvi == "631"
                    || c_user.ma_dvi == "550" || c_user.ma_dvi == "510" || c_user.ma_dvi == "580" || c_user.ma_dvi == "240" || c_user.ma_dvi == "590" || c_user.ma_dvi == "570"
                    || c_user.ma_dvi == "100" || c_user.ma_dvi == "820" || c_user.ma_dvi == "480" || c_user.ma_dvi == "150")
                    b_ma_dtac = "TUPHAT";

                if (c_user.ma_dvi == "630")
                    b_ma_dtac = "ASEAN";
                try
                {
                    object[] p1 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_dtac };
                    db = Cthuvien.dbsql.Fdt_LKE(p1, "CPN_MA_COD_CT");
                    object[] p2 = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_dtac };
                    db_dtac = Cthuvien.dbsql.Fdt_LKE(p2, "CPN_MA_COD_CT");


                    // These three cells are written only after both lookups have returned, so a
                    // failed lookup leaves the row untouched.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;

                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = db.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = db.Rows[0]["chuyen_tien"].ToString();
                    // An empty second-code table throws here. The catch then leaves the first-code
                    // cells written and the _dtac cells unchanged.
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = db_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = db_dtac.Rows[0]["chuyen_tien"].ToString();
                }
                catch { }
            }
        }
        /// <summary>
        /// Builds a one-row table with eight string columns. The Int32 arguments are stored through
        /// DataTable conversion, so 15000 is held as "15000".
        /// </summary>
        private void luu_cod(string b_so_hieu, string b_so_cod, Int32 b_tien_cod, string b_so_hd,Int32 b_cuoc_cod, Int32 b_cuoc_ct, Int32 b_cuoc_cod_dtac, Int32 b_cuoc_ct_dtac)
        {
            DataTable bs = new DataTable();
            bs.Columns.Add("so_hieu", typeof(String));
            bs.Columns.Add("so_cod", typeof(String));
            bs.Columns.Add("tien_hd", typeof(String));
            bs.Columns.Add("so_hd", typeof(String));
            bs.Columns.Add("cuoc_cod", typeof(String));
            bs.Columns.Add("cuoc_ct", typeof(String));
            bs.Columns.Add("cuoc_cod_dtac", typeof(String));
            bs.Columns.Add("cuoc_ct_dtac", typeof(String));
            // Values are set by column position, so their order must match the Columns.Add order
            // above.
            bs.Rows.Add();
            bs.Rows[0][0] = b_so_hieu;
            bs.Rows[0][1] = b_so_cod;
            bs.Rows[0][2] = b_tien_cod;
            bs.Rows[0][3] = b_so_hd;
            bs.Rows[0][4] = b_cuoc_cod;
            bs.Rows[0][5] = b_cuoc_ct;
            bs.Rows[0][6] = b_cuoc_cod_dtac;
            bs.Rows[0][7] = b_cuoc_ct_dtac;
            
            // AcceptChanges gives the new row the Unchanged state rather than Added before it is
            // merged.
            bs.AcceptChanges();
            try
            {
                // Removing rows with the same so_hieu before appending keeps ket_qua at one row
                // per so_hieu, even when this is called again for the same item.
                Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, bs);
            }
            catch (Exception)
            {
                // If removing or appending throws, ket_qua is replaced by a copy of this single
                // row, which discards any rows it held before.
                Cthuvien.se.ket_qua = bs.Copy();
            }
        }

        /// <summary>
        /// Appends ret_ma_kh's text to the active grid cell, comma-separated. Example: cell "A1"
        /// and text "B2" give "A1,B2". Each text change appends again rather than replacing.
        /// </summary>
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else
                gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value?.ToString() + "," + ret_ma_kh.Text;
        }
        #endregion

        /// <summary>
        /// Reuses the cpn_tt form returned by Ff_MO when there is one, otherwise creates a new one.
        /// Setting Owner ties it to this form before it is shown and brought forward.
        /// </summary>
        private void btn_tt_Click(object sender, EventArgs e)
        {
            var frm = (cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
            if (frm == null)
                frm = new cpn_tt();
            frm.Owner = this;
            frm.Show();
            frm.Activate();
        }
        /// <summary>
        /// This handler and the other chon_cot handlers each pass their own checkbox together with
        /// gr_lke.
        /// </summary>
        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }


        /// <summary>
        /// Any cell click in gr_ctu calls CHUYEN_HANG with "0" for both arguments, whichever cell
        /// was clicked.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }

        /// <summary>
        /// Checking chk_nt hides the rate label and box. Unchecking it shows them again and resets
        /// ty_gia to b_tg, replacing any value typed earlier.
        /// </summary>
        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_nt.Checked == true)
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

        /// <summary>
        /// Mouse clicks on the grid or any of its cells clear b_enter, both here and in
        /// gr_lke_ClickCell.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = false;
        }

        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            b_enter = false;
        }
    }
}
