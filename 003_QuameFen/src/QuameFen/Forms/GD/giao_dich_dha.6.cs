/*
 * Works out extra-service charges and totals for consignment rows of the grid gr_lke, either for
 * the active row or for a row chosen by index. The cuoc_bs methods take the row's service list
 * from vung_sau and drop codes already priced in se.dv_gt; the per-row method also drops COD,
 * whose amounts come from se.ket_qua. They price the codes that remain through P_CUOC_DV, write
 * the sums to cuoc_bs and cuoc_phat_bs, and merge the priced rows into b_dt_dv_cd. The tong_cuoc
 * methods read those cells back, add a fuel surcharge at b_phu_phi percent and VAT at a rate
 * picked by the entry date, then fill p_phi, vat, dthu and dthu_qd. A row's cuoc_bs must therefore
 * be computed before its totals.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        /// <summary>
        /// Sums the active row's extra charges from three parts: charges already held in se.dv_gt
        /// for this so_hieu, the P_CUOC_DV price of the codes left over, and the COD amounts found
        /// in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac after tinh_cuoc_cod_tem runs. Any exception
        /// outside the inner handlers sets cuoc_bs to 0 and leaves cuoc_phat_bs as it was.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd dldvn = se.Fse_KTRA();
                // so_sao collects the cuoc charge and so_sao1 the cuoc_dtac charge; tem1 and
                // tem_tdt hold the share taken from se.dv_gt.
                double so_sao = 0, so_sao1 = 0;
                double tem1 = 0, tem_tdt = 0;
                DataTable temp = new DataTable();
                string db_str = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string db_sh = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                ////tim theo ma
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Each se.dv_gt row with this so_hieu adds its cuoc and cuoc_dtac and
                        // deletes its ma from the service list, so that code is not priced a
                        // second time by P_CUOC_DV.
                        for (int z = 0; z < se.dv_gt.Rows.Count; z++)
                        {
                            if (se.dv_gt.Rows[z]["so_hieu"].ToString() == db_sh)
                            {
                                tem1 += chuyen.OBJ_N(se.dv_gt.Rows[z]["cuoc"].ToString());
                                db_str = Regex.Replace(db_str, se.dv_gt.Rows[z]["ma"].ToString(), "");
                                tem_tdt += chuyen.OBJ_N(se.dv_gt.Rows[z]["cuoc_dtac"].ToString());
                            }
                        }

                        // Deleting a code leaves an empty slot, which these steps tidy, e.g.
                        // "X1,X2,X3" minus X2 gives "X1,,X3" and then "X1,X3", and "X1,X3" minus
                        // X1 gives ",X3" and then "X3". If the list becomes empty, Substring
                        // throws, the empty catch leaves db_str as "", and pricing is skipped.
                        db_str = Regex.Replace(db_str, ",,", ",");
                        if (db_str.Substring(0, 1) == ",")
                            db_str = db_str.Substring(1);
                    }
                }
                catch (Exception) { }
                if (db_str.Trim() != "")
                {
                    string bc = "";
                    try
                    {
                        // With no selection in ma_bcuoc, SelectedValue is null and ToString
                        // throws; the empty catch leaves bc empty.
                        bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // When the khai_thac flag is "C" and b_so_id_ctu is "0", bc is cleared, so
                        // P_CUOC_DV gets no ma_bcuoc value.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bc = "";
                        }
                    }
                    catch { }
                    // Thousands separators are stripped from the weight. When b_kluong_kg is "1"
                    // the value is multiplied by 1000, e.g. "1.5" becomes "1500". A weight that
                    // double.Parse rejects ends in the outer catch, which sets cuoc_bs to 0.
                    string nn = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        nn = (double.Parse(nn) * 1000).ToString();
                    }
                    string nt = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string tn = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // hg is 1 only when the huyen cell reads exactly "1"; tt is 1 for any currency
                    // other than VND.
                    int hg = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        hg = 1;
                    int tt = 0;
                    string dich_vu = db_str;
                    if (ma_nt.Text != "VND")
                        tt = 1;
                    // b_loi_dv is cleared here, so after this call it reads "loi" only when
                    // pricing threw below.
                    b_loi_dv = "";

                    string t_gui = tinh_gui.Text;
                    // so_ngay is ngay_nh turned into a number by CNG_SO; it goes to P_CUOC_DV
                    // along with the tinh_gui text.
                    int so_ngay = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dich_vu.Trim() != "")
                        {
                            // cuoc_chinh goes to P_CUOC_DV without separators, and ".000" is cut
                            // from the weight, e.g. "1500.000" becomes "1500".
                            string cuoc_dtac = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");

                            /// kiem tra dv
                            temp = P_CUOC_DV(2, nt, bc, dich_vu, nn.Replace(".000",""), tn, hg, tt, "0", cuoc_dtac, t_gui,so_ngay);
                            // P_CUOC_DV reports an error as a one-column table read through loi.
                            // For ma_dvi "220" the message is skipped, so so_sao stays 0 and the
                            // one-column table still reaches the merge step; any other unit sees
                            // the message and returns without touching the grid.
                            if (temp.Columns.Count == 1)
                            {
                                if (dldvn.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    MessageBox.Show(temp.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // On success the cuoc and cuoc_dtac columns are summed and kept in
                                // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, and every row is tagged
                                // with so_hieu and kgia "0" so the merge below can later find and
                                // remove them.
                                so_sao = bang.Fn_TIM_TONG(temp, "cuoc");
                                so_sao1 = bang.Fn_TIM_TONG(temp, "cuoc_dtac");

                                b_tem_cuoc_dv = so_sao;
                                b_tem_cuoc_dv_dtac = so_sao1;
                                bang.P_THEM_COL(ref temp, "so_hieu", db_sh);
                                bang.P_THEM_COL(ref temp, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A pricing exception is shown and flagged in b_loi_dv, and the method
                        // ends, so cuoc_bs keeps its previous value.
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // b_dt_dv_cd keeps priced service rows for many consignments: this
                        // so_hieu's old rows are removed before the new ones are appended, so
                        // recalculating a row does not duplicate them. If either call throws, the
                        // whole table is replaced by a copy of temp, which drops the rows kept for
                        // other consignments.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", db_sh);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, temp);
                    }
                    catch
                    {
                        b_dt_dv_cd = temp.Copy();
                    }
                }
                else
                    so_sao = 0;


                // tinh_cuoc_cod_tem must run before the sums below read b_tem_cuoc_cod and
                // b_tem_cuoc_cod_dtac.
                tinh_cuoc_cod_tem();
                
                P_HOI_PPNL_DV();
              
                // Example: services priced at 15000, a COD amount of 8000 and a se.dv_gt charge of
                // 2000 give a cuoc_bs of 25000.
                so_sao += b_tem_cuoc_cod + tem1;
                so_sao1 += b_tem_cuoc_cod_dtac + tem_tdt;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = so_sao ;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = so_sao1;
            }
            catch (Exception )
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Prices only the active row's remaining services and leaves the result in b_tem_cuoc_dv
        /// and b_tem_cuoc_dv_dtac, without writing to the grid or to b_dt_dv_cd. Both fields are
        /// zeroed first, so an early return or failure leaves them at 0. Unlike cuoc_bs1, it sends
        /// the weight with ".000" still in place and shows the P_CUOC_DV error for every unit.
        /// </summary>
        private void cuoc_bs_temp()
        {
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double so_sao = 0, so_sao1 = 0;
                double ht = 0;
                double ht_tdt = 0;
                DataTable temp = new DataTable();
                string db_str = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string db_sh = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                ////tim theo ma
                try
                {
                    // This is the same se.dv_gt pass as in cuoc_bs1: codes already priced there
                    // are cut from the list, so only the rest is sent to P_CUOC_DV.
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int z = 0; z < se.dv_gt.Rows.Count; z++)
                        {
                            if (se.dv_gt.Rows[z]["so_hieu"].ToString() == db_sh)
                            {
                                ht += chuyen.OBJ_N(se.dv_gt.Rows[z]["cuoc"].ToString());
                                db_str = Regex.Replace(db_str, se.dv_gt.Rows[z]["ma"].ToString(), "");
                                ht_tdt += chuyen.OBJ_N(se.dv_gt.Rows[z]["cuoc_dtac"].ToString());
                            }
                        }

                        db_str = Regex.Replace(db_str, ",,", ",");
                        if (db_str.Substring(0, 1) == ",")
                            db_str = db_str.Substring(1);
                    }
                }
                catch (Exception) { }
                if (db_str.Trim() != "")
                {
                    string bc = "";
                    try
                    {
                        bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bc = "";
                        }
                    }
                    catch { }
                    string nn = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",","");
                    if (b_kluong_kg == "1")
                    {                        
                        // The kg conversion matches cuoc_bs1; a weight that does not parse reaches
                        // the outer catch, which leaves both fields at 0.
                        nn = (double.Parse(nn) * 1000).ToString();
                    }
                    string nt = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string tn = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string cuocc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int hg = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        hg = 1;
                    int tt = 0;
                    string dich_vu = db_str;
                    if (ma_nt.Text != "VND")
                        tt = 1;
                    b_loi_dv = "";

                    string t_gui = tinh_gui.Text;
                    int so_ngay = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dich_vu.Trim() != "")
                        {
                            /// kiem tra dv

                            temp = P_CUOC_DV(2, nt, bc, dich_vu, nn, tn, hg, tt, "0", cuocc, t_gui,so_ngay);
                            // A one-column result is the error form: its loi text is shown, and
                            // both fields stay at 0.
                            if (temp.Columns.Count == 1)
                            {
                                MessageBox.Show(temp.Rows[0]["loi"].ToString());
                                return;
                            }
                            so_sao = bang.Fn_TIM_TONG(temp, "cuoc");
                            so_sao1 = bang.Fn_TIM_TONG(temp, "cuoc_dtac");

                            b_tem_cuoc_dv = so_sao;
                            b_tem_cuoc_dv_dtac = so_sao1;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else
                    so_sao = 0;
            }
            catch (Exception) 
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Recomputes cuoc_bs and cuoc_phat_bs for the grid row at index b_dong. COD amounts come
        /// from the se.ket_qua row with the same so_hieu, not from tinh_cuoc_cod_tem. The khai_thac
        /// and b_kluong_kg steps of cuoc_bs1 are skipped, and "0" goes to P_CUOC_DV in place of
        /// cuoc_chinh.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double so_sao = 0, so_sao1 = 0;
                double ht = 0;
                double ht_tdt = 0;
                double tem1 = 0, tem_tdt = 0;
                DataTable temp = new DataTable();
                
                string db_str = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string db_sh = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // Contains is case-sensitive and matches "COD" anywhere in the list. ht gets
                // cuoc_cod plus cuoc_ct, and ht_tdt gets their dtac pair. A leading comma left by
                // the Replace, as in "COD,X1" becoming ",X1", is stripped only when se.dv_gt has
                // rows.
                if (db_str.Contains("COD"))
                {
                    // If this lookup or the cell reads throw, the outer catch sets cuoc_bs to 0.
                    int z = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", db_sh);
                    ht = chuyen.OBJ_N(se.ket_qua.Rows[z]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[z]["cuoc_ct"]);
                    ht_tdt = chuyen.OBJ_N(se.ket_qua.Rows[z]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[z]["cuoc_ct_dtac"]);
                    db_str = db_str.Replace("COD", "");
                    db_str = db_str.Replace(",,", ",");
                }
                ////tim theo ma
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int z = 0; z < se.dv_gt.Rows.Count; z++)
                        {
                            if (se.dv_gt.Rows[z]["so_hieu"].ToString() == db_sh)
                            {
                                tem1 += chuyen.OBJ_N(se.dv_gt.Rows[z]["cuoc"].ToString());
                                db_str = Regex.Replace(db_str, se.dv_gt.Rows[z]["ma"].ToString(), "");
                                tem_tdt += chuyen.OBJ_N(se.dv_gt.Rows[z]["cuoc_dtac"].ToString());
                            }
                        }

                        db_str = Regex.Replace(db_str, ",,", ",");
                        if (db_str.Substring(0, 1) == ",")
                            db_str = db_str.Substring(1);
                    }
                }
                catch (Exception) { }
                if (db_str.Trim() != "")
                {
                    string bc = "";
                    try
                    {
                        bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    
                    string nn = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string nt = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string tn = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int hg = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        hg = 1;
                    int tt = 0;
                    string dich_vu = db_str;
                    if (ma_nt.Text != "VND")
                        tt = 1;
                    b_loi_dv = "";

                    string t_gui = tinh_gui.Text;
                    int so_ngay = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dich_vu.Trim() != "")
                        {
                            /// kiem tra dv
                            
                            temp = P_CUOC_DV(2, nt, bc, dich_vu, nn, tn, hg, tt, "0", "0", t_gui,so_ngay);
                            // The error table's loi is shown and the method returns, leaving both
                            // cells unchanged.
                            if (temp.Columns.Count == 1)
                            {
                                MessageBox.Show(temp.Rows[0]["loi"].ToString());
                                return;
                            }
                            so_sao = bang.Fn_TIM_TONG(temp, "cuoc");
                            so_sao1 = bang.Fn_TIM_TONG(temp, "cuoc_dtac");
                            bang.P_THEM_COL(ref temp, "so_hieu", db_sh);
                            bang.P_THEM_COL(ref temp, "kgia", "0");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // This is the same replace-by-so_hieu merge into b_dt_dv_cd as in
                        // cuoc_bs1.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", db_sh);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, temp);
                    }
                    catch
                    {
                        b_dt_dv_cd = temp.Copy();
                    }
                }
                else
                    so_sao = 0;
              
                // Example: a P_CUOC_DV price of 10000, se.ket_qua COD amounts of 5000 and se.dv_gt
                // charges of 2000 give a cuoc_bs of 17000.
                so_sao += ht + tem1;
                so_sao1 += ht_tdt + tem_tdt;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = so_sao;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = so_sao1;
            }
            catch (Exception)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Builds the active row's totals from its cuoc_chinh, cuoc_hx, cuoc_bs and COD cells: the
        /// fuel surcharge p_phi, VAT, dthu and dthu_qd. It then rewrites cuoc_chinh so that it
        /// equals tong_cuoc minus p_phi minus cuoc_bs. Any exception blanks the tong_cuoc cell,
        /// including an int.Parse that cannot read a value.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                se.se_nsd dldvn = se.Fse_KTRA();
                double ttc = 0, ttc_dv = 0;
                double cuoc_hvu = 0;
                double ht_cuoc = 0;
                // ht_cuoc is the main charge less cuoc_hx. It is the surcharge base only when
                // huyen is "1" and neither the ppnl_dv nor the ppnl_hx rule applies.
                ttc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.ToString());
                cuoc_hvu = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                ht_cuoc = ttc - cuoc_hvu;
                double ht_cuoc1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                ttc_dv = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text.ToString());
                string sh = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                
                // cod1 is the COD part of the service charge. It is taken out of the surcharge
                // base unless ppnl_cod is "C".
                double cod1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                double ht = ttc + ttc_dv;

                double ht1 = ht_cuoc1;

                double phi_nl = 0, tong_cuoc = 0, vat = 0;

                // P_HOI_PPNL_DV is called only when the ppnl_dv flag is not "C". If either test
                // gives "C", the base is main plus services, less cod1 when ppnl_cod is off.
                // Example: ttc 100000, ttc_dv 30000, cod1 10000 and b_phu_phi 20 give (130000 −
                // 10000) × 20 / 100 = 24000.
                if (lenh.FQL_KTRA("ppnl_dv") == "C" || P_HOI_PPNL_DV() == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        phi_nl = Math.Round((ht) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        phi_nl = Math.Round(((ht) - cod1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        phi_nl = Math.Round(ttc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // These two Math.Round calls use the default to-even rounding, so 12.5
                        // becomes 12, whereas the branches above round 12.5 away from zero to 13.
                        if (huyen == "1")
                        {
                            phi_nl = Math.Round(ht_cuoc * b_phu_phi / 100);
                        }
                        else
                        phi_nl = Math.Round(ttc * b_phu_phi / 100);
                    }
                }

                double tvat = 0;
///tinh vat

                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    // The entry date, read as a number by CNG_SO, picks the rate: below the cutoff
                    // both b_vat and b_vat_dv become 10, otherwise 8. Both are overwritten on
                    // every call.
                    b_vat = 10;
                     b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }

                // Every VAT formula below uses tvat, derived as b_vat / 100.
                tvat = b_vat / 100;
                    // For VND with both rates set, VAT is (ht + phi_nl) × tvat rounded to three
                    // decimals, e.g. ht 130000 and phi_nl 24000 give 154000 × tvat.
                    if (ma_nt.Text == "VND")
                    {
                        if(b_vat >0)
                        {
                            if (b_vat_dv==0)
                                vat = (Math.Round((ttc + phi_nl) * tvat, 3, MidpointRounding.AwayFromZero)
                                + Math.Round(ttc_dv / (10 + tvat * 10), 3, MidpointRounding.AwayFromZero));
                            else
                                vat = Math.Round((ht + phi_nl) * tvat, 3, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round((ht + phi_nl) / (10 + tvat * 10), 3, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        // For other currencies the surcharge is recomputed on main plus services
                        // at three decimals, replacing the flag-based value, and VAT is rounded to
                        // four decimals.
                        phi_nl = Math.Round(ht * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                        if(b_vat>0)
                        {
                            vat = Math.Round((ht + phi_nl) * tvat, 4, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round((ht + phi_nl) / (10 + tvat * 10), 3, MidpointRounding.AwayFromZero);
                        }
                   }
                //tinh tong tien
                tong_cuoc = ht + phi_nl;
                // tong_cuoc is main plus services plus surcharge, with VAT added while both rates
                // are above zero.
                if (b_vat > 0)
                {
                    if(b_vat_dv > 0)
                        tong_cuoc += vat;
                    else
                        tong_cuoc = ttc + Math.Round(ttc_dv / (10 + tvat) * 10, 0, MidpointRounding.AwayFromZero) + phi_nl + vat;
                }

                // With chk_vat cleared, VAT is dropped and the total is only ht + phi_nl.
                if (chk_vat.Checked == false)
                {


                    if (b_vat == 0)
                    {


                        ttc = Math.Round(ttc / 1.1, 0, MidpointRounding.AwayFromZero);
                        ttc_dv = Math.Round(ttc_dv / 1.1, 0, MidpointRounding.AwayFromZero);
                        ht = ttc + ttc_dv;
                        phi_nl = Math.Round(phi_nl / 1.1, 0, MidpointRounding.AwayFromZero);


                    }
                    vat = 0;

                    tong_cuoc = ht + phi_nl;
                }
                // The total is rounded to whole units with the default to-even rule before the
                // ma_dvi override reads it.
                tong_cuoc = Math.Round(tong_cuoc, 0);
                // For ma_dvi 545, 546 and 547, vat becomes the rounded total minus ht, so it also
                // holds the fuel surcharge. Example: a total of 166320 and an ht of 130000 give a
                // vat of 36320.
                if (dldvn.ma_dvi == "545" || dldvn.ma_dvi == "546" || dldvn.ma_dvi == "547")
                {
                    vat = tong_cuoc - ht;
                }
                // For tong_cuoc, p_phi, vat and dthu these writes are overwritten by the rounded
                // writes that follow; only cuoc_phat keeps its value from here.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = ht + phi_nl;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = ht1;
                gr_lke.ActiveRow.Cells["p_phi"].Value = phi_nl;
                gr_lke.ActiveRow.Cells["vat"].Value = vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = tong_cuoc;

                gr_lke.ActiveRow.Cells["dthu"].Value = Math.Round(tong_cuoc, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(vat, MidpointRounding.AwayFromZero);
                // tong_cuoc is stored as the amount before VAT, i.e. rounded dthu minus rounded
                // vat, e.g. 166320 − 12320 = 154000.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = Math.Round(tong_cuoc, MidpointRounding.AwayFromZero) - Math.Round(vat, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["p_phi"].Value = Math.Round(phi_nl, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = Math.Round(ttc_dv, MidpointRounding.AwayFromZero);
                // cuoc_chinh is derived back from the cells just written as tong_cuoc − p_phi −
                // cuoc_bs, e.g. 154000 − 24000 − 30000 = 100000. A cell value outside int range
                // makes int.Parse throw, and the catch blanks tong_cuoc.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = int.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString()) - int.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString()) - int.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
                // Only USD is converted: dthu_qd is tong_cuoc × b_tg rounded away from zero. Every
                // other currency, VND included, copies dthu.
                if (ma_nt.Text == "USD")
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round((tong_cuoc * b_tg), 0, MidpointRounding.AwayFromZero);
                else
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;
            }
            catch (Exception)
            {
                // On failure only tong_cuoc is blanked; cells already written inside the try keep
                // their new values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Computes totals for the grid row at index b_dong under the same VAT and currency rules
        /// as tong_cuoc1, with these differences: the COD amount comes from se.ket_qua, only
        /// ppnl_dv and ppnl_cod pick the surcharge base, the values are written unrounded,
        /// cuoc_chinh is left alone, and no ma_dvi override applies.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double ttc = 0, ttc_dv = 0;
                ttc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double ht_cuoc1 = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                ttc_dv = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string sh = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double cod = 0;
                // Any lookup failure leaves cod at 0, so the surcharge base then keeps the full
                // service charge.
                try
                {
                    int z = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", sh);

                    cod = chuyen.OBJ_N(se.ket_qua.Rows[z]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[z]["cuoc_ct"].ToString());
                }
                catch { }

                double ht = ttc + ttc_dv;

                double ht1 = ht_cuoc1;

                double phi_nl = 0, tong_cuoc = 0, vat = 0;
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        phi_nl = Math.Round((ht) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        phi_nl = Math.Round((ht - cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    // Without ppnl_dv the base is the main charge alone, rounded to even by
                    // default.
                    phi_nl = Math.Round(ttc * b_phu_phi / 100);
                }
                double tvat = 0;
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }

                tvat = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv==0)
                            vat = (Math.Round((ttc + phi_nl) * tvat, 3, MidpointRounding.AwayFromZero)
                            + Math.Round(ttc_dv / (10 + tvat * 10), 3, MidpointRounding.AwayFromZero));
                        else
                            vat = Math.Round((ht + phi_nl) * tvat, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((ht + phi_nl) / (10 + tvat * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    phi_nl = Math.Round(ht * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if(b_vat > 0)
                    {
                        vat = Math.Round((ht + phi_nl) * tvat, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((ht + phi_nl) / (10 + tvat * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }

                tong_cuoc = ht + phi_nl;
                if (b_vat > 0)
                {
                    if(b_vat_dv > 0)
                        tong_cuoc += vat;
                    else
                        tong_cuoc = ttc + Math.Round(ttc_dv / (10 + tvat * 10) * 10, 0, MidpointRounding.AwayFromZero) + phi_nl + vat;
                }



                // With chk_vat cleared, VAT is dropped and the total is ht + phi_nl.
                if (chk_vat.Checked == false)
                {


                    if (b_vat == 0)
                    {


                        ttc = Math.Round(ttc / (1 + tvat), 0, MidpointRounding.AwayFromZero);
                        ttc_dv = Math.Round(ttc_dv / (1 + tvat), 0, MidpointRounding.AwayFromZero);
                        ht = ttc + ttc_dv;
                        phi_nl = Math.Round(phi_nl / (1 + tvat), 0, MidpointRounding.AwayFromZero);


                    }
                    vat = 0;

                    tong_cuoc = ht + phi_nl;
                }
                // Nothing here rounds to whole units, so dthu keeps the computed precision, which
                // can reach four decimals of VAT for foreign currencies.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = ht + phi_nl;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = ht1;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = phi_nl;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = tong_cuoc;
                // For USD, dthu_qd is tong_cuoc × b_tg rounded away from zero; otherwise it is
                // tong_cuoc itself.
                if (ma_nt.Text == "USD")
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round((tong_cuoc * b_tg), 0, MidpointRounding.AwayFromZero);
                else
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = tong_cuoc;
            }
            catch (Exception)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Parses the text as a double, rounds it half away from zero and parses the result as an
        /// int, e.g. "2.5" gives 3 and "-2.5" gives -3. Null, empty or unparsable text gives 0, and
        /// so does a value outside int range.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int sh;
            try
            {
                sh = int.Parse(Math.Round(double.Parse(b_bien), 0, MidpointRounding.AwayFromZero).ToString());
            }
            catch
            {
                sh = 0;
            }
            return sh;
        }
        /// <summary>
        /// Parses the text with double.Parse under the current culture. Null, empty or unparsable
        /// text gives 0 instead of throwing, which is how the total methods treat blank grid cells.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double sh;
            try
            {
                sh = double.Parse(b_bien);
            }
            catch
            {
                sh = 0;
            }
            return sh;
        }
    }
}
