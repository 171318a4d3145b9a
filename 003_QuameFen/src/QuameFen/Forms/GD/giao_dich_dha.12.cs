/*
 * Fills and prices the detail grid gr_lke of giao_dich_dha. CT_TREO sets the column checkboxes
 * from trang_thai and b_so_id_sdbs and then passes each box with gr_lke to chon_cot. P_CTU_CT
 * loads three detail tables for a document into one DataSet. tinh_cuoc_cod prices cash on delivery
 * for gr_lke.ActiveRow from an amount it is given, writing fee cells, the cuoc_bs and cuoc_phat_bs
 * totals and a "Thu" note into that row. tinh_cuoc_cod_tem reads the amount from the row's cod
 * cell and mainly stores summed fees in the fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. Both
 * methods read the session unit through se.Fse_KTRA, and for unit 190 they swap the row's ma_kh
 * for the code that P_HOI_MA_kh returns.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    // Members that the designer and the other pieces of giao_dich_dha call and that no piece of it holds;
    // taken over from the sibling forms (giao_dich_200.13.cs, giao_dich_300.7.cs, giao_dich_300_moi.11.cs, giao_dich_300_moi.12.cs, giao_dich_ad-ad.cs, giao_dich_ad.14.2.cs, giao_dich_300_moi.cs.cs), whose grids and controls are the same.
    public partial class giao_dich_dha : fnhap
    {
        /// <summary>
        /// When trang_thai reads "Treo", most column checkboxes are cleared and the vat column's
        /// cells are disabled. For any other status, the boxes are checked again and cuoc_bs, dthu
        /// and ma_nt are enabled, but only when b_so_id_sdbs is "0". A non-"Treo" status with any
        /// other b_so_id_sdbs leaves every box as it was.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            // chon_cot runs for every listed box in both cases, after the checked states are
            // settled, so it sees the final state of each box. tinh and kluong are passed with
            // whatever state they already hold.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }

        /// <summary>
        /// Runs three stored routines with the same pair of ids and adds their results in a fixed
        /// order. Callers therefore read the main detail rows as Tables[0], the
        /// CPN_CTU_CHI_TIET_1_2 rows as Tables[1] and the CPN_CTU_CHI_TIET_1_3 rows as Tables[2].
        /// </summary>
        private DataSet P_CTU_CT(String b_so_id_ctu, String b_so_id)
        {
            DataSet ds = new DataSet();
            Object[] pa = { b_so_id_ctu, b_so_id };
            DataTable st = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_300");
            ds.Tables.Add(st);
            DataTable st_ngt = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(st_ngt);
            DataTable st_hqh = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(st_hqh);
            return ds;
        }

        private void dien_thoai_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dien_thoai, gr_lke);
        }

        private void dr_kh_Leave(object sender, EventArgs e)
        {
        }

        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            try
            {
                string ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch
            {
            }
        }

        private void giao_dich_Resize(object sender, EventArgs e)
        {
            
            int aa;
            aa = this.Height;
        }

        private void so_kien_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(so_kien, gr_lke);
        }

        private void ten_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ten, gr_lke);
        }

        /// <summary>
        /// Prices COD for gr_lke.ActiveRow, which must exist because every branch writes to it. A
        /// positive b_tien_cod looks up a customer fee row and a partner fee row, writes both into
        /// the row, totals cuoc_bs and cuoc_phat_bs and prepends a collection note. Zero or a
        /// negative amount clears the COD cells instead. b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are
        /// reset to 0 first and are not set again in this method.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            se.se_nsd nsd = new se.se_nsd();
            nsd = se.Fse_KTRA();
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                DataTable dt_tb_td = new DataTable();
                DataTable dt_tb_td_dtac = new DataTable();
                String ma_t = gr_lke.ActiveRow.Cells["tinh"].Text;
                String ma_h = gr_lke.ActiveRow.Cells["huyen"].Text;
                String ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                // The cell value is looked up as a ten_tat in se.b_dt_ma_kh and replaced by that
                // row's ma before the fee lookup.
                if (nsd.ma_dvi == "190")
                {
                    ma_kh = P_HOI_MA_kh(ma_kh);
                }
                String so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                String loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                String b_ma_h = "0";
                String b_ma_btk = "";
                // If ma_bcuoc has no selection, SelectedValue is null, ToString throws, and
                // b_ma_btk stays empty.
                try
                {
                    b_ma_btk = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                }

                // Later assignments win. Company type 740 or 200 forces TUPHAT, and unit 630 then
                // forces ASEAN over both the selection and TUPHAT.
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
                    // The listed units price through CPN_MA_COD_SP_CT, with the row's loai_bp as
                    // the sixth argument. All other units use CPN_MA_COD_CT with the five-value
                    // array.
                    if (nsd.ma_dvi == "181" || nsd.ma_dvi == "180" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
                        || nsd.ma_dvi == "185" || nsd.ma_dvi == "300" || nsd.ma_dvi == "990" || nsd.ma_dvi == "301")
                    {
                        dt_tb_td = dbsql.Fdt_LKE(lke_cod_kh_ct_btk, "CPN_MA_COD_SP_CT");
                    }

                    else
                    {
                        dt_tb_td = dbsql.Fdt_LKE(lke_cod_kh, "CPN_MA_COD_CT");
                    }
                    // The partner fee is always looked up through CPN_MA_COD_CT, keyed by b_ma_btk
                    // where the customer lookup uses ma_kh.
                    object[] lke_cod_kh_ct_btk_dtac ={
                                            b_ma_btk,
                                             b_tien_cod,
                                             ma_t,
                                             ma_h,
                                             b_ma_h
                                         };
                    dt_tb_td_dtac = dbsql.Fdt_LKE(lke_cod_kh_ct_btk_dtac, "CPN_MA_COD_CT");
                    // so_cod and so_hd both take the bill number, and tien_hd takes the COD
                    // amount. If dt_tb_td has no rows, Rows[0] throws on the next line and the
                    // outer catch ends the method with only these three cells written.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_tb_td.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_tb_td.Rows[0]["chuyen_tien"].ToString();
                    // A missing partner fee row does not stop the pricing; the partner's two fee
                    // cells fall back to "0".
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
                    // cuoc_bs_temp runs before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read in
                    // the totals below.
                    cuoc_bs_temp();
                    // Each sum falls back to 0 if either fee is not an integer string. For
                    // example, thu_ho "15000" and chuyen_tien "5000" give b_cuoc_cod 20000.
                    try
                    {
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
                    // cuoc_bs is the service fee plus the customer COD fees, and cuoc_phat_bs is
                    // the partner service fee plus the partner COD fees. With b_tem_cuoc_dv 10000
                    // and b_cuoc_cod 20000, cuoc_bs becomes 30000.
                    b_cuoc_bs = b_tem_cuoc_dv + b_cuoc_cod;
                    b_cuoc_phat_bs = b_tem_cuoc_dv_dtac + b_cuoc_cod_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_phat_bs;
                    String b_ghi_chu = "";
                    // The note is prepended only when ghi_chu does not already contain it, so
                    // pricing the same amount again adds it once. Types 740 and 200 format the
                    // amount through chuyen.CH_CSO and skip units 150 and 550. All other types
                    // skip only unit 150.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        b_ghi_chu = " Thu "+chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(),-1) + "; ";
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu) == false)
                        {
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
                        // The amount is written in thousands using integer division, so a tien_hd
                        // of 250500 gives "Thu 250K; ".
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
                    // Outside unit 150, ghi_chu is cut to its first 99 characters.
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
                    // The COD number, the amount and all four fee cells are reset, while cuoc_bs,
                    // cuoc_phat_bs and ghi_chu keep their values.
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
        /// Computes COD fee totals for the active row into b_tem_cuoc_cod and b_tem_cuoc_cod_dtac
        /// and into the four fee cells, without touching the amount, the note or cuoc_bs. Unlike
        /// tinh_cuoc_cod, it does not reset the two fields first, so a zero or unreadable cod value
        /// leaves the earlier totals in place.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            se.se_nsd nsd = new se.se_nsd();
            nsd = se.Fse_KTRA();
            int b_tien_cod = 0;
            try
            {
                // An empty or non-numeric cod cell leaves b_tien_cod at 0, which skips all pricing
                // below.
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
                // The type and unit overrides apply only when the row has no bang_cuoc of its own,
                // meaning empty or "0". Here unit 530 maps to VIPTP, and unit 630's ASEAN wins
                // over TUPHAT because it is assigned last.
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
                    // The customer fee always goes through CPN_MA_COD_CT here, whatever the unit.
                    // If either lookup returns no rows, Rows[0] throws and the outer catch leaves
                    // both b_tem fields unchanged.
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
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_tb_td_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_tb_td_dtac.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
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
        /// Each of these three lookups searches se.b_dt_ma_kh by one column and returns another
        /// from the matching row: ten_tat to ma here, ma to mabc and ma to ten_tat below.
        /// </summary>
        string P_HOI_MA_kh(string b_ten_tat)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }
    }
}
