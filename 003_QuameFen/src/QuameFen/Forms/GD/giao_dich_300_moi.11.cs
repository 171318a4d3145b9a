/*
 * Works out cash-on-delivery fees for the bill in the active row of gr_lke and handles the form's
 * grid, checkbox and key events. tinh_cuoc_cod, tinh_cuoc_cod_tem and tinh_cuoc_cod_exel each make
 * two lookups with the same amount and location. The first uses the customer code and the second a
 * tariff or partner code, and each lookup returns a "thu_ho" and a "chuyen_tien" value that is
 * copied into the row's fee cells. tinh_cuoc_cod_tem leaves its fee sums in the fields
 * b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, which tinh_cuoc_cod zeroes on entry. tinh_cuoc_cod also
 * adds b_tem_cuoc_dv to get the row's total extra charges. luu_cod stages one COD record per bill
 * number in se.ket_qua. Pressing Enter in so_hieu calls BILL_CT, which may set b_so_id_sdbs; while
 * that field is not "0", later Enter presses skip ctu_moi and keep the grid rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;
using System.IO.Ports;
using System.Linq;
using Infragistics.Win;
using DevComponents.DotNetBar;
using System.Deployment.Internal;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {
        /// <summary>
        /// Fills the COD cells of the active row for amount b_tien_cod; a positive amount triggers
        /// both fee lookups, the totals cuoc_bs and cuoc_phat_bs, and a "Thu ..." prefix on
        /// ghi_chu, while zero or a negative amount blanks the COD cells instead.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            se.se_nsd nsd = new se.se_nsd();
            nsd = se.Fse_KTRA();
            // Both temporary totals are zeroed on every call, even for a non-positive amount, so
            // sums left by an earlier tinh_cuoc_cod_tem call do not carry over.
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                DataTable dt_tb_td = new DataTable();
                DataTable dt_tb_td_dtac = new DataTable();
                String ma_t = gr_lke.ActiveRow.Cells["tinh"].Text;
                String ma_h = gr_lke.ActiveRow.Cells["huyen"].Text;
                String ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                // For unit "190" the customer code in the row is swapped for the code returned by
                // P_HOI_MA_kh before any lookup uses it.
                if (nsd.ma_dvi == "190")
                {
                    ma_kh = P_HOI_MA_kh(ma_kh);
                }
                String so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                String loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                // b_ma_h is always "0" here and goes in as the fifth lookup argument.
                String b_ma_h = "0";
                String b_ma_btk = "";
                // With nothing selected in ma_bcuoc, SelectedValue is null and ToString throws;
                // the empty catch leaves b_ma_btk as "".
                try
                {
                    b_ma_btk = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                }

                // Company types "740" and "200" replace the selected tariff with "TUPHAT". The
                // unit "630" check runs after it, so "ASEAN" wins when both apply.
                if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_btk = "TUPHAT";
                if (nsd.ma_dvi == "630") b_ma_btk = "ASEAN";
                try
                {
                    object[] lke_cod_kh ={
                                            ma_kh,
                                             b_tien_cod,
                                             ma_t,
                                             ma_h,
                                             b_ma_h
                                         };
                    object[] lke_cod_kh_ct ={
                                            ma_kh,
                                             b_tien_cod,
                                             ma_t,
                                             ma_h,
                                             b_ma_h,
                                             chuyen.CNG_SO(ngay_nh.Text)
                                         };
                    object[] lke_cod_kh_ct_btk ={
                                            ma_kh,
                                             b_tien_cod,
                                             ma_t,
                                             ma_h,
                                             b_ma_h,
                                             loai_bp
                                         };
                    // The listed units use CPN_MA_COD_SP_CT with loai_bp as a sixth argument;
                    // every other unit uses CPN_MA_COD_CT with the five-value set.
                    if (nsd.ma_dvi == "181" || nsd.ma_dvi == "180" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
                        || nsd.ma_dvi == "185" || nsd.ma_dvi == "300" || nsd.ma_dvi == "990" || nsd.ma_dvi == "301")
                    {
                        dt_tb_td = dbsql.Fdt_LKE(lke_cod_kh_ct_btk, "CPN_MA_COD_SP_CT");
                    }

                    else
                    {
                        dt_tb_td = dbsql.Fdt_LKE(lke_cod_kh, "CPN_MA_COD_CT");
                    }
                    // The partner lookup uses the same amount and location, with the tariff code
                    // b_ma_btk in place of the customer code.
                    object[] lke_cod_kh_ct_btk_dtac ={
                                            b_ma_btk,
                                             b_tien_cod,
                                             ma_t,
                                             ma_h,
                                             b_ma_h
                                         };
                    dt_tb_td_dtac = dbsql.Fdt_LKE(lke_cod_kh_ct_btk_dtac, "CPN_MA_COD_CT");
                    // so_cod and so_hd both receive the bill number, and tien_hd receives the COD
                    // amount. These three writes happen before any fee row is read, so they remain
                    // even if a later step throws.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = so_hieu;
                    // If the customer lookup returns no row, Rows[0] throws and the outer catch
                    // skips every step below, including the totals and the note.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_tb_td.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_tb_td.Rows[0]["chuyen_tien"].ToString();
                    // A missing partner row is tolerated here: both partner fee cells become "0"
                    // and processing continues.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_tb_td_dtac.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_tb_td_dtac.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double b_cuoc_bs = 0, b_cuoc_phat_bs = 0;
                    int b_cuoc_cod = 0, b_cuoc_cod_dtac = 0;
                    // cuoc_bs_temp runs at this point, before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac
                    // are read for the totals below.
                    cuoc_bs_temp();
                    try
                    {
                        // The customer COD charge is thu_ho plus chuyen_tien; for example 15000 +
                        // 5000 = 20000. A value that does not parse as an int leaves the charge at
                        // 0.
                        b_cuoc_cod = int.Parse(dt_tb_td.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_tb_td.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        b_cuoc_cod_dtac = int.Parse(dt_tb_td_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_tb_td_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                    // Example: b_tem_cuoc_dv 10000 plus a COD charge of 20000 gives cuoc_bs 30000;
                    // cuoc_phat_bs is built the same way from the partner values.
                    b_cuoc_bs = b_tem_cuoc_dv + b_cuoc_cod;
                    b_cuoc_phat_bs = b_tem_cuoc_dv_dtac + b_cuoc_cod_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_phat_bs;
                    String b_ghi_chu = "";
                    // Company types "740" and "200" format the full amount with chuyen.CH_CSO;
                    // other types use the branch below, which shows thousands.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        b_ghi_chu = " Thu "+chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(),-1) + "; ";
                        // The Contains check stops the same prefix being added twice when the
                        // method runs again for an unchanged amount.
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu) == false)
                        {
                            // In this branch units "150" and "550" keep their note unchanged; in
                            // the other branch only "150" is left out.
                            if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                            {
                            }
                            else
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }
                                
                        }
                    }
                    else
                    {
                        // Integer division truncates to whole thousands: 250000 gives "Thu 250K; "
                        // and 1500 gives "Thu 1K; ".
                        b_ghi_chu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu) == false)
                        {
                            if (nsd.ma_dvi == "150")
                            {
                            }
                            else
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }
                            
                        }
                    }
                    // Unit "150" keeps the full note; for other units the note is cut to its first
                    // 99 characters.
                    if(nsd.ma_dvi=="150")
                    {
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception)
                {

                }
            }
            else
            {
                {
                    // With no positive amount the COD cells are cleared, but cuoc_bs, cuoc_phat_bs
                    // and ghi_chu keep their current values.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
                }
            }
        }

        /// <summary>
        /// Reads the COD amount from the row's "cod" cell, runs the two fee lookups and writes the
        /// four fee cells. It stores each pair's sum in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac.
        /// Unlike tinh_cuoc_cod, it never resets those fields and never touches so_cod, tien_hd or
        /// ghi_chu.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            se.se_nsd nsd = new se.se_nsd();
            nsd = se.Fse_KTRA();
            int b_tien_cod = 0;
            // An empty or non-numeric "cod" cell leaves the amount at 0, so nothing below runs and
            // the temporary totals keep their earlier values.
            try
            {
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch
            {
            }
            if (b_tien_cod > 0)
            {
                DataTable dt_tb_td = new DataTable();
                DataTable dt_tb_td_dtac = new DataTable();
                String ma_t = gr_lke.ActiveRow.Cells["tinh"].Text;
                String ma_h = gr_lke.ActiveRow.Cells["huyen"].Text;
                String ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                
                if (nsd.ma_dvi == "190")
                {
                    ma_kh = P_HOI_MA_kh(ma_kh);
                }
                String so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                String b_ma_h = "0";
                String b_ma_btk = "";
                try
                {
                    b_ma_btk = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                }
                // The tariff overrides apply only when the row has no bang_cuoc of its own ("" or
                // "0"). Unit "530" maps to "VIPTP" here, and the "630" check runs last.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_btk = "TUPHAT";
                    if (nsd.ma_dvi == "530") b_ma_btk = "VIPTP";
                    if (nsd.ma_dvi == "630") b_ma_btk = "ASEAN";
                }
                try
                {
                    object[] lke_cod_kh ={
                                            ma_kh,
                                             b_tien_cod,
                                             ma_t,
                                             ma_h,
                                             b_ma_h
                                         };
                    // This variant always uses CPN_MA_COD_CT, whatever the unit.
                    dt_tb_td = dbsql.Fdt_LKE(lke_cod_kh, "CPN_MA_COD_CT");
                    object[] lke_cod_kh_ct_btk_dtac ={
                                            b_ma_btk,
                                             b_tien_cod,
                                             ma_t,
                                             ma_h,
                                             b_ma_h
                                         };
                    dt_tb_td_dtac = dbsql.Fdt_LKE(lke_cod_kh_ct_btk_dtac, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_tb_td.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_tb_td.Rows[0]["chuyen_tien"].ToString();
                    // Here a missing partner row throws into the outer catch, so neither temporary
                    // total below gets set.
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_tb_td_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_tb_td_dtac.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
                        // Example: thu_ho 12000 and chuyen_tien 3000 leave b_tem_cuoc_cod at
                        // 15000; a value that does not parse leaves the field unchanged.
                        b_tem_cuoc_cod = int.Parse(dt_tb_td.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_tb_td.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(dt_tb_td_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_tb_td_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Does the same two lookups as tinh_cuoc_cod from explicit parameters rather than from
        /// grid cells, and writes the bill and fee cells of the active row. It computes no totals
        /// and adds no note.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh,string b_huyen,string b_ma_kh,string b_so_hieu,string b_ma_dtac)
        {
            se.se_nsd nsd = new se.se_nsd();
            nsd = se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable dt_tb_td = new DataTable();
                DataTable dt_tb_td_dtac = new DataTable();
                String b_ma_h = "0";
                // For every listed unit the partner code passed in is replaced by "TUPHAT"; "630"
                // is not in the list and gets "ASEAN" on the next line. Any other unit uses
                // b_ma_dtac as given.
                if (nsd.ma_dvi == "650" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730"
                    || nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172"
                    || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685"
                    || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691"
                    || nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182"
                    || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150"
                    || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "301" || nsd.ma_dvi == "260" ||
                    nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350"
                    || nsd.ma_dvi == "351" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" ||
                    nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" ||
                    nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" ||
                    nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850" || nsd.ma_dvi == "900" ||
                    nsd.ma_dvi == "920" || nsd.ma_dvi == "910" || nsd.ma_dvi == "700" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "990") b_ma_dtac = "TUPHAT";
                if (nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                try
                {
                    object[] lke_cod_kh ={
                                            b_ma_kh,
                                             b_tien_cod,
                                             b_tinh,
                                             b_huyen,
                                             b_ma_h
                                         };
                    dt_tb_td = dbsql.Fdt_LKE(lke_cod_kh, "CPN_MA_COD_CT");
                    object[] lke_cod_kh_ct_btk_dtac ={
                                            b_ma_dtac,
                                             b_tien_cod,
                                             b_tinh,
                                             b_huyen,
                                             b_ma_h
                                         };
                    dt_tb_td_dtac = dbsql.Fdt_LKE(lke_cod_kh_ct_btk_dtac, "CPN_MA_COD_CT");
                    // The three bill cells are written before the fee rows are read; a missing row
                    // in either lookup ends the method in the catch, leaving those cells set and
                    // the fee cells unchanged.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_tb_td.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_tb_td.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_tb_td_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_tb_td_dtac.Rows[0]["chuyen_tien"].ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds a one-row table of eight string columns for one bill and merges it into
        /// se.ket_qua. Any existing row with the same so_hieu is replaced.
        /// </summary>
        private void luu_cod(string b_so_hieu,string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct,int b_cuoc_cod_dtac,int b_cuoc_ct_dtac)
        {
            DataTable dt_1 = new DataTable();
            dt_1.Columns.Add("so_hieu", typeof(System.String));
            dt_1.Columns.Add("so_cod", typeof(System.String));
            dt_1.Columns.Add("tien_hd", typeof(System.String));
            dt_1.Columns.Add("so_hd", typeof(System.String));
            dt_1.Columns.Add("cuoc_cod", typeof(System.String));
            dt_1.Columns.Add("cuoc_ct", typeof(System.String));
            dt_1.Columns.Add("cuoc_cod_dtac", typeof(System.String));
            dt_1.Columns.Add("cuoc_ct_dtac", typeof(System.String));
            dt_1.Rows.Add();
            dt_1.Rows[0][0] = b_so_hieu;
            dt_1.Rows[0][1] = b_so_cod;
            dt_1.Rows[0][2] = b_tien_cod;
            dt_1.Rows[0][3] = b_so_hd;
            dt_1.Rows[0][4] = b_cuoc_cod;
            dt_1.Rows[0][5] = b_cuoc_ct;
            dt_1.Rows[0][6] = b_cuoc_cod_dtac;
            dt_1.Rows[0][7] = b_cuoc_ct_dtac;
            // AcceptChanges marks the new row as Unchanged before it is handed to the merge.
            dt_1.AcceptChanges();
            try
            {
                // Removing first keeps one row per bill number; saving the same bill twice leaves
                // a single row with the latest values.
                bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.ket_qua, dt_1);
            }
            catch (Exception)
            {
                // If the removal or the insert throws, se.ket_qua is replaced by a copy of this
                // row alone, and any rows it held before are dropped.
                se.ket_qua = dt_1.Copy();
            }
        }

        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            // On every text change the ret_ma_kh text goes into the active cell. An empty cell
            // takes it as is; otherwise it is appended after a comma, so a cell holding "A1" with
            // "B2" becomes "A1,B2".
            if(gr_lke.ActiveCell.Value.ToString().Trim()=="")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else
            {
                gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value?.ToString() + ","+ret_ma_kh.Text;
            }
        }

        private void btn_tt_Click(object sender, EventArgs e)
        {
            // An already open cpn_tt form returned by form2.Ff_MO is reused; otherwise a new one
            // is created. Setting Owner ties the form to this one before it is shown and brought
            // to the front.
            cpn_tt f = (cpn_tt)form2.Ff_MO("cpn_tt");
            if (f == null) f = new cpn_tt();
            f.Owner = this;
            f.Show();
            f.Activate();
        }

        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // chon_cot receives the checkbox and the list grid; phong and dthu below follow the
            // same pattern.
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // b_xemlai is set to 1 before CHUYEN_HANG runs, so that call sees the flag.
            b_xemlai = 1;
            CHUYEN_HANG("0", "0");
        }

        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // When chk_nt is unchecked, ty_gia is shown again and refilled from b_tg, which
            // overwrites anything typed into it earlier.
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
            // Any click on the grid clears b_enter; clicking a cell does the same in the handler
            // below.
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
            // Elements outside a cell, such as headers or scroll bars, give null; returning leaves
            // the previous tool tip in place.
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        /// <summary>
        /// Looks up the bill typed in so_hieu when Enter is pressed with at least cs characters: 4,
        /// or 3 for units "300", "990" and "301". It locks p_phi, tong_cuoc and vat, then either
        /// opens the bill's so_hieu cell for editing or clears the box for the next bill.
        /// b_so_hieu_enter records the outcome: "1" cleared, "-1" too short, "0" another key.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            b_xemlai = 1;
            se.se_nsd nsd = new se.se_nsd();
            nsd = se.Fse_KTRA();
            int cs = 4;
            if (nsd.ma_dvi == "300" || nsd.ma_dvi == "990" || nsd.ma_dvi == "301") {
                cs = 3;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Length >= cs) {
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                    // A new document is started and the data source rows cleared only while no
                    // bill from BILL_CT is loaded; once b_so_id_sdbs is set, rows stay in place.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    b_chuyen_hang = "0";
                    BILL_CT();
                    // The search is upper-case. If BILL_CT did not put the bill in the grid, y is
                    // negative and Rows[y] throws into the catch below.
                    int y = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        
                        double b_dthu = double.Parse(gr_lke.Rows[y].Cells["dthu"].Value.ToString());
                        // The listed units always open the bill number cell for editing. Other
                        // units clear the box and wait for the next bill when dthu is above 0, and
                        // open the cell otherwise.
                        if (nsd.ma_dvi == "650" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "630" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740" 
                            || nsd.ma_dvi == "743" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682"
                            || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688"
                            || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182"
                            || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" 
                            || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "301" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620"
                            || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390"
                            || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460"
                            || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580"
                            || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850" || nsd.ma_dvi == "900" || nsd.ma_dvi == "920" || nsd.ma_dvi == "910" || nsd.ma_dvi == "130" || nsd.ma_dvi == "700" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "990") 
                        {
                            gr_lke.Rows[y].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            if (b_dthu > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[y].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // This also runs when dthu is empty or not a number; a second failure,
                        // such as a row that is not found, shows the error text.
                        try
                        {
                            gr_lke.Rows[y].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("lỗi:" + ex.Message);
                        }
                    }
                }
                else
                {
                    // Returning here also skips the chk_ngay update at the end of the method.
                    b_so_hieu_enter = "-1";
                    return;
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // chk_ngay is visible only while a bill from BILL_CT is loaded and
            // lenh.FQL_HOI_Q("CPN", "NBO", "Q") returns "C". This check runs for every key except
            // a short Enter.
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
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
        /// A bill already in the grid is simply opened for editing. Otherwise the bill is looked up
        /// through CPN_SO_HIEU_CTU. A hit stores its so_id in b_so_id_sdbs, shows btnchon and
        /// passes so_id_ctu and so_id to KTRA_BILL_SDBS; a miss shows a message and returns focus
        /// to so_hieu.
        /// </summary>
        private void BILL_CT()
        {
            String b_so_hieu = so_hieu.Text;
            int y = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());
            if (y >= 0)
            {
                gr_lke.Rows[y].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                object[] lke_bill_ht = { b_so_hieu };
                DataTable dt_bill_ht = dbsql.Fdt_LKE(lke_bill_ht, "CPN_SO_HIEU_CTU");
                if (dt_bill_ht.Rows.Count > 0)
                {

                    String b_so_id_cpn = dt_bill_ht.Rows[0]["so_id"].ToString();
                    String b_so_id_stu = dt_bill_ht.Rows[0]["so_id_ctu"].ToString();
                    b_so_id_sdbs = dt_bill_ht.Rows[0]["so_id"].ToString();
                    btnchon.Visible = true;
                    KTRA_BILL_SDBS(b_so_id_stu, b_so_id_cpn);
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            se.se_nsd nsdd = new se.se_nsd();
            nsdd = se.Fse_KTRA();
            // Units "200", "330", "743" and "740" print with mode "X"; every other unit, "990"
            // included, uses "xem".
            if (nsdd.ma_dvi == "200" || nsdd.ma_dvi == "330"|| nsdd.ma_dvi == "743" || nsdd.ma_dvi == "740")
            {
                bill_a5_ttiep("X");
            }
            else if (nsdd.ma_dvi == "990")
            {
                bill_a5_ttiep("xem");
            }
            else bill_a5_ttiep("xem");
        }
    }
}
