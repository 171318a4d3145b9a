/*
 * Computes the charge columns of rows in the gr_lke grid and validates a DataTable laid out like
 * that grid. cuoc_bs_dong builds a row's cuoc_bs and cuoc_phat_bs from three sources: COD amounts
 * and service rows in the session tables, plus a P_CUOC_DV lookup for the codes that remain, with
 * the lookup rows cached in b_dt_dv_cd per so_hieu. tong_cuoc1 (for the active row) and
 * tong_cuoc_dong (for a given row index) read cuoc_chinh and the cuoc_bs written earlier, then
 * derive p_phi from the b_phu_phi percentage, VAT, dthu and dthu_qd. tong_cuoc1 also sets the
 * shared b_vat and b_vat_dv fields, which tong_cuoc_dong reads; b_tg converts USD totals.
 * ktra_th_bp walks the table cell by cell and fills a few columns; at the first bad value it shows
 * a message, activates the grid cell and returns 0.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Excel = Infragistics.Documents.Excel;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
        /// <summary>
        /// Its SelectedValue is sent to P_CUOC_DV as the rate table code; when reading it throws,
        /// cuoc_bs_dong sends an empty string instead.
        /// </summary>
        private ComboBox ma_bcuoc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private MaskedTextBox ngay_nh;
        /// <summary>
        /// When unchecked, both total methods set vat to 0 and make dthu equal to tong_cuoc plus
        /// p_phi.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        /// <summary>
        /// Its text chooses the rounding path: "VND" takes one path and any other text the
        /// fractional one, while only "USD" multiplies dthu_qd by b_tg.
        /// </summary>
        private Cthuvien.kieu ma_nt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private TextBox so_hieu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        /// <summary>
        /// Its text is passed to P_CUOC_DV as tinh_gui, and ktra_th_bp copies it into every
        /// ma_dvi_htai cell.
        /// </summary>
        private Cthuvien.ma tinh_gui;
        /// <summary>
        /// Cells are read and written by column key; ktra_th_bp also addresses grid row i and cell
        /// j by the same positions as its DataTable.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private ToolStripStatusLabel tong_cuoc;

        /// <summary>
        /// Percentage applied to a charge base to get p_phi; for example, 10 turns a 25000 base
        /// into 2500. tong_cuoc1 calls P_HOI_PPNL while this is still 0.
        /// </summary>
        public double b_phu_phi = 0;
        /// <summary>
        /// VAT rate in percent. tong_cuoc1 overwrites this and b_vat_dv with 10 or 8 from the entry
        /// date; tong_cuoc_dong only tests whether they are above zero.
        /// </summary>
        public double b_vat = 0;
        public double b_vat_dv = 0;
        /// <summary>
        /// Multiplier from a USD dthu to dthu_qd, rounded to whole units; while it is 0, every USD
        /// row gets dthu_qd 0.
        /// </summary>
        public double b_tg = 0;

        /// <summary>
        /// Accumulated P_CUOC_DV result rows, each tagged with so_hieu and kgia "0"; a new lookup
        /// for a so_hieu removes that so_hieu's earlier rows before appending.
        /// </summary>
        public DataTable b_dt_dv_cd;
        /// <summary>
        /// Set to "" before each P_CUOC_DV lookup and to "loi" when that lookup throws.
        /// </summary>
        public string b_loi_dv;

        /// <summary>
        /// The values "740" and "200" make ktra_th_bp accept an empty or zero tong_cuoc and skip
        /// the ng_nhan check for pt_tt "P".
        /// </summary>
        public string b_kieu_cty;

        /// <summary>
        /// Fills cuoc_bs and cuoc_phat_bs for row b_dong. COD amounts and codes that have dv_gt
        /// rows are priced from the session tables and removed from the code list. Only what
        /// remains goes to P_CUOC_DV. Example: COD 3000, one dv_gt row at 2000 and a lookup total
        /// of 10000 give cuoc_bs 15000.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc = 0, b_cuoc_phat = 0, b_cod = 0, b_cod_dtac = 0;
                double b_gia_dich_vu = 0;
                double b_cuoc_goc_dv = 0, b_cuoc_goc_dv_dtac = 0;

                DataTable b_dt = new DataTable();
                // vung_sau holds comma-separated codes, and the code list is trimmed down in place
                // as parts get priced.
                string b_vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text; 

                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // COD is priced from the ket_qua row with the same so_hieu: cuoc_cod plus cuoc_ct
                // for cuoc_bs, and the _dtac pair for cuoc_phat_bs. Removing it turns "A,COD,B"
                // into "A,,B" and then "A,B". If the returned index is not a valid row, the access
                // throws and the outer catch sets cuoc_bs to 0.
                if (b_vung_sau.Contains("COD"))
                {
                    int j = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", so_hieu);
                    b_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[j]["cuoc_cod"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[j]["cuoc_ct"]);
                    b_cod_dtac = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[j]["cuoc_cod_dtac"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[j]["cuoc_ct_dtac"]);
                    b_vung_sau = b_vung_sau.Replace("COD", "");
                    b_vung_sau = b_vung_sau.Replace(",,", ",");
                }
                try
                {
                    // Each dv_gt row with this so_hieu adds its cuoc and cuoc_dtac and removes its
                    // ma from the list. ma is used as a regular expression pattern, so characters
                    // like "." in it act as pattern syntax.
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                b_gia_dich_vu += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_goc_dv_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // After removal, doubled commas collapse and one leading comma is dropped.
                        // Any exception in this block, such as Substring on an empty list, is
                        // swallowed and the sums made so far are kept.
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",")
                            b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                { }
                // Only a non-blank remaining list triggers the lookup; otherwise the lookup part
                // of the charge stays 0.
                if (b_vung_sau.Trim() != "")
                {
                    string b_bcc = "";
                    try
                    {
                        b_bcc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    { }
                    // Thousands commas are stripped from the weight text, so "1,500" is sent as
                    // "1500".
                    string kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string ma_kh_gui = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string tinh_den = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    // A huyen of "1" sends ngoai_thanh_ 1 and anything else sends 0; a currency
                    // other than VND sends noi_de_ 1.
                    int ngoai_thanh_ = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        ngoai_thanh_ = 1;
                    int noi_de_ = 0;
                    string vungsaudc = b_vung_sau;
                    if (ma_nt.Text != "VND")
                        noi_de_ = 1;
                    b_loi_dv = "";
                    string tinh_gui = this.tinh_gui.Text;
                    // The entry date text goes to P_CUOC_DV as a number through CNG_SO.
                    int ngay_ = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (vungsaudc.Trim() != "")
                        {
                            b_dt = P_CUOC_DV(2, ma_kh_gui, b_bcc, vungsaudc, kl, tinh_den, ngoai_thanh_, noi_de_, "0", "0", tinh_gui, ngay_);

                            // A one-column result carries an error text in its loi column. The
                            // method shows it and returns before writing any cell, so cuoc_bs and
                            // cuoc_phat_bs keep their earlier values.
                            if (b_dt.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            // Totals are summed over every returned row: cuoc feeds cuoc_bs and
                            // cuoc_dtac feeds cuoc_phat_bs.
                            b_cuoc = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc");
                            b_cuoc_phat = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                            // Tagging each row with so_hieu is what lets P_BO_HANG find and
                            // replace them on the next lookup for this row.
                            Cthuvien.bang.P_THEM_COL(ref b_dt, "so_hieu",so_hieu);
                            Cthuvien.bang.P_THEM_COL(ref b_dt, "kgia","0");
                            
                        }
                    }
                    catch (Exception ex)
                    {
                        // A throwing lookup also leaves the grid cells untouched and marks
                        // b_loi_dv.
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    
                    try
                    {
                        // Old rows for this so_hieu are removed before the new ones are appended,
                        // so repeated recalculation does not duplicate them. If either call
                        // throws, the cache is replaced by a copy of this lookup alone.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt.Copy();
                    }
                }
                else
                    b_cuoc = 0;
                // The three parts are added here: for example, lookup 10000 + COD 3000 + dv_gt
                // 2000 = 15000; the _dtac amounts add up the same way into cuoc_phat_bs.
                b_cuoc += b_cod + b_gia_dich_vu;
                b_cuoc_phat += b_cod_dtac + b_cuoc_goc_dv_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_phat;
            }
            catch (Exception)
            {
                // Only cuoc_bs is reset on failure; cuoc_phat_bs keeps whatever value it had.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        
        /// <summary>
        /// Recomputes p_phi, vat, tong_cuoc, dthu and dthu_qd for the active row. The p_phi base
        /// depends on the user's unit, the customer's rate code and the ppnl_* options. The VAT
        /// rate comes from the entry date, and these results are written back to the row.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                Cthuvien.se.se_nsd buser = Cthuvien.se.Fse_KTRA();
                double cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double hx_cuocdvx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // This is the main charge minus cuoc_hx, used as the p_phi base in the fallback
                // branch when huyen is "1".
                double cuoc_phat = cuoc - hx_cuocdvx;
                // p_phi is read from the cuoc_phat cell and written back to it unchanged; every
                // branch of the chain below assigns ppphi, so this starting value is replaced.
                double p_phi = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string soh_sau = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string ma_kh_sau = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string huyen_sau = gr_lke.ActiveRow.Cells["huyen"].Text;

                // These COD and ct amounts come from the grid cells; they are left out of the
                // p_phi base whenever ppnl_cod is not "C".
                double cuoc_vung_sau_so = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                double tong_cuoc1 = cuoc + cuoc_bs;
                double ppphi = p_phi;
                double vat = 0;
                double vat_pt = b_vat / 100.0;
                // The customer's rate code, which the 330, 210 and 400 branches compare against.
                string b_ma_bcc = P_HOI_BCUOC(ma_kh_sau);
                // P_HOI_PPNL is called only while b_phu_phi is 0; the percentage used below is
                // whatever b_phu_phi holds after that call.
                if (b_phu_phi == 0)
                {
                    P_HOI_PPNL();
                }
                // Example for the ppnl_cod rule: with cuoc 20000, cuoc_bs 5000, COD amounts 3000
                // and 10%, the base is 25000 when ppnl_cod is "C" (giving 2500) and 22000
                // otherwise (giving 2200).
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    // Unit 710 uses the main charge only, with Math.Round's default to-even
                    // rounding, so a result of 2500.5 becomes 2500 here but 2501 in the
                    // away-from-zero branches.
                    if (buser.ma_dvi == "710")
                    {
                        ppphi = Math.Round(cuoc * b_phu_phi / 100.0);
                    }
                    else if (buser.ma_dvi == "330")
                    {
                        // For unit 330, an FQL_HOI value of 0 for the rate code bases p_phi on the
                        // main charge; any other value bases it on the main plus supplementary
                        // total.
                        double b_cdv = Cthuvien.lenh.FQL_HOI("ppnl_dv", "0", b_ma_bcc, "0", "0");
                        if (b_cdv == 0)
                        {
                            ppphi = Math.Round(cuoc * b_phu_phi / 100.0);
                        }
                        else
                        {
                            ppphi = Math.Round(tong_cuoc1 * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        ppphi = Math.Round(tong_cuoc1 * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);

                    }
                    else
                        ppphi = Math.Round((tong_cuoc1 - cuoc_vung_sau_so) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                }
                else if (buser.ma_dvi == "210" && (b_ma_bcc == "SSD0017" || b_ma_bcc == "SD2000" || b_ma_bcc == "SD2005" || b_ma_bcc == "SD2010" || b_ma_bcc == "SD2015" || b_ma_bcc == "SD2020" || b_ma_bcc == "SD2025" || b_ma_bcc == "SD0017" || b_ma_bcc == "SD0517" || b_ma_bcc == "SD1017" || b_ma_bcc == "SD1517" || b_ma_bcc == "SD3019ACB" || b_ma_bcc == "WELRADOR" || b_ma_bcc == "SD3019."))
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        ppphi = Math.Round(tong_cuoc1 * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        ppphi = Math.Round((tong_cuoc1 - cuoc_vung_sau_so) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                }
                else if (buser.ma_dvi == "400" && b_ma_bcc == "C1HT")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        ppphi = Math.Round(tong_cuoc1 * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        ppphi = Math.Round((tong_cuoc1 - cuoc_vung_sau_so) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Fallback branch, rounded to three decimals: ppnl_hx "C" uses cuoc, otherwise
                    // huyen "1" uses cuoc minus cuoc_hx. For example, 20000 - 4000 at 10% gives
                    // 1600.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        ppphi = Math.Round(cuoc * b_phu_phi / 100.0, 3);
                    }
                    else
                    {
                        if (huyen_sau == "1")
                        {
                            ppphi = Math.Round(cuoc_phat * b_phu_phi / 100.0, 3);
                        }
                        else
                            ppphi = Math.Round(cuoc * b_phu_phi / 100.0, 3);

                    }
                }
                // Both VAT fields are overwritten on every call, 10 below the 20230700 cutoff and
                // 8 otherwise, and they keep that value for tong_cuoc_dong.
                if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }

                // vat_pt must be taken again here because it was first computed from the b_vat
                // held before the date step.
                vat_pt = b_vat / 100.0; 
                // VND with a rate: (27500 + 0 surcharge) at 8% gives vat 2200; with b_vat_dv 0,
                // VAT applies to cuoc and p_phi and cuoc_bs contributes one eleventh of itself.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round((cuoc + ppphi) * vat_pt, 3, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / 11.0, 3, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((tong_cuoc1 + ppphi) * vat_pt, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong_cuoc1 + ppphi) / (10.0 + vat_pt * 10.0), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Outside VND, p_phi is recomputed on the full total to three decimals,
                    // replacing the branch result, and VAT keeps four decimals.
                    ppphi = Math.Round(tong_cuoc1 * b_phu_phi / 100.0, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tong_cuoc1 + ppphi) * vat_pt, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong_cuoc1 + ppphi) / (10.0 + vat_pt * 10.0), 3, MidpointRounding.AwayFromZero);
                    }
                }

                double thu_cuoc = tong_cuoc1 + ppphi;

                if (b_vat > 0)
                {
                    // For unit 802 with the one customer code listed, VAT is cut toward zero to
                    // whole units, so 2200.75 becomes 2200.
                    if (buser.ma_dvi == "802" && ma_kh_sau == "JALBENIACODONG")
                    {
                        try
                        {
                            vat = int.Parse(Math.Truncate(vat).ToString());
                        }
                        catch
                        { }
                    }
                    // dthu is total + p_phi + VAT: 25000 + 2500 + 2200 = 29700.
                    if (b_vat_dv > 0)
                        thu_cuoc += Math.Round(vat,3);
                    else
                        thu_cuoc = cuoc + Math.Round(cuoc_bs / (10.0 + vat_pt) * 10.0, 3, MidpointRounding.AwayFromZero) + ppphi + vat;
                }

                // With VAT unchecked, a zero rate also divides the charges by 1.1 to remove an
                // included tenth, e.g. 11000 becomes 10000.
                if (!chk_vat.Checked)
                {
                    if (b_vat==0)
                    {
                        cuoc = Math.Round(cuoc / 1.1, 3, MidpointRounding.AwayFromZero);
                        cuoc_bs = Math.Round(cuoc_bs / 1.1, 3, MidpointRounding.AwayFromZero);
                        tong_cuoc1 = cuoc + cuoc_bs;
                        ppphi = Math.Round(ppphi / 1.1, 3, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    thu_cuoc = tong_cuoc1 + ppphi;
                }

                // tong_cuoc holds total plus p_phi without VAT, while dthu includes VAT.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc1 + ppphi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = p_phi;
                gr_lke.ActiveRow.Cells["p_phi"].Value = ppphi;
                gr_lke.ActiveRow.Cells["vat"].Value = vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = thu_cuoc;
                
                // Example: a USD dthu of 12.5 with b_tg 24000 stores 300000; any currency other
                // than USD stores dthu unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value =  Math.Round(thu_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = thu_cuoc ;
                }
            
            }
            catch (Exception)
            {
                // Any failure, including an unparsable cell, sets tong_cuoc to 0 and leaves the
                // other cells as they were.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = 0;
            }
        }
        /// <summary>
        /// Same calculation for row b_dong without the unit-specific p_phi branches. The COD
        /// amounts come from ket_qua rather than the grid, and VAT is a fixed tenth rounded to
        /// whole units for VND, with b_vat and b_vat_dv only choosing the branch. Example: 25000 +
        /// 2500 gives vat 2750 and dthu 30250.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double cuoc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string soh_sau = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                double cuoc_vung_sau = 0;
                try
                {
                    // If no matching ket_qua row can be read, the COD amounts stay 0 and the full
                    // total is used.
                    int i = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", soh_sau);
                    cuoc_vung_sau = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[i]["cuoc_cod"].ToString()) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[i]["cuoc_ct"].ToString());
                }
                catch { }

                double tong_cuoc1 = cuoc + cuoc_bs;
                double vat = 0;

                double ppphi_dv = 0;
                // ppnl_dv "C" applies the ppnl_cod rule; otherwise p_phi is the main charge times
                // the percentage with to-even rounding.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        ppphi_dv = Math.Round(tong_cuoc1  * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        ppphi_dv = Math.Round((tong_cuoc1 - cuoc_vung_sau ) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    ppphi_dv = Math.Round(cuoc * b_phu_phi / 100.0);
                }

                if (ma_nt.Text=="VND")
                {
                    if (b_vat > 0)
                    {
                        // With b_vat_dv 0, cuoc_bs is treated as already containing a tenth: 11000
                        // contributes 1000 to vat and 10000 to dthu.
                        if(b_vat_dv==0)
                            vat = Math.Round((cuoc + ppphi_dv) / 10.0, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / 11.0, 0, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((tong_cuoc1 + ppphi_dv) / 10.0, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong_cuoc1 + ppphi_dv) / 11.0, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Outside VND, p_phi keeps two decimals and the tenth VAT keeps four.
                    ppphi_dv = Math.Round(tong_cuoc1 * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tong_cuoc1 + ppphi_dv) / 10.0, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong_cuoc1 + ppphi_dv) / 11.0, 2, MidpointRounding.AwayFromZero);
                    }
                }

                double thu_cuoc = tong_cuoc1 + ppphi_dv;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        thu_cuoc +=vat;
                    else
                        thu_cuoc = cuoc + Math.Round(cuoc_bs / 11.0*10.0, 0, MidpointRounding.AwayFromZero) + ppphi_dv + vat;
                }


                // With VAT unchecked, a zero rate first divides the charges by 1.1 to whole units;
                // vat becomes 0 either way.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        cuoc = Math.Round(cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        tong_cuoc1 = cuoc + cuoc_bs;
                        ppphi_dv = Math.Round(ppphi_dv / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    thu_cuoc = tong_cuoc1 + ppphi_dv;
                }
                
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = tong_cuoc1 + ppphi_dv;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cuoc_phat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = ppphi_dv;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = thu_cuoc;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(thu_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = thu_cuoc;
                }
            }
            catch (Exception)
            {
                // Failure here writes an empty string to tong_cuoc, unlike tong_cuoc1, which
                // writes 0.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Parses with the current culture, floors, then converts: "12.7" gives 12 and "-1.2" gives
        /// -2; text that is not a number, or a value beyond the int range, gives 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int b_kq;
            try
            {
                b_kq = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                b_kq = 0;
            }
            return b_kq;
        }
       
        /// <summary>
        /// Parses with the current culture; empty or non-numeric text gives 0, which is why blank
        /// grid cells count as zero charges.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_kq;
            try
            {
                b_kq = double.Parse(b_bien);
            }
            catch
            {
                b_kq = 0;
            }
            return b_kq;
        }
        /// <summary>
        /// Validates b_dt in place and returns 1 only if every cell passes. On the first failure it
        /// shows a message, usually activates grid cell (i, j), and returns 0. It also writes
        /// ma_dvi and ma_dvi_htai and turns empty cells into "0".
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            Cthuvien.se.se_nsd buser = Cthuvien.se.Fse_KTRA();
            string ma_tinh_ht = buser.ma_dvi;

            // The customer list is loaded into the session when empty, since the ma_kh and ng_nhan
            // checks search it.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();

            // Row i and column j of b_dt are used as grid row i and cell j, so the table must keep
            // the grid's row and column order.
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string ten_cot = b_dt.Columns[j].ColumnName;
                    string cot = b_dt.Rows[i][j].ToString();
                
                    switch (ten_cot)
                    {
                        // Linear search; the table's ma is trimmed but the cell value is not, so "
                        // ABC" does not match "ABC".
                        case "ma_kh":
                            {
                                string kt = "K";
                                int b_dong = 0;
                                while (b_dong < Cthuvien.se.b_dt_ma_kh.Rows.Count)
                                {
                                    if (cot == Cthuvien.se.b_dt_ma_kh.Rows[b_dong]["ma"].ToString().Trim())
                                    {
                                        kt = "C";
                                        break;
                                    }
                                    b_dong++;
                                }

                                if (kt == "K")
                                {
                                    MessageBox.Show("Mã khách hàng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "bang_cuoc":
                            // A rate table of "0" is rejected unless the khai_thac option is "C".
                            if (cot == "0")
                            {
                                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "kluong":
                            // Zero weight, including text that OBJ_N reads as 0, is rejected
                            // except for units 631, 160 and 720.
                            double kl = Cthuvien.chuyen.OBJ_N(cot);
                            if ( kl == 0)
                                if ( !(ma_tinh_ht =="631" || ma_tinh_ht == "160"
                                    || ma_tinh_ht == "720"))
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                } 
                                
                            break;
                        case "tinh":
                            string tinh = Cthuvien.chuyen.OBJ_S(cot);
                            if (tinh=="" || tinh =="0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: "+gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string huyen = Cthuvien.chuyen.OBJ_S(cot);
                            // huyen must be exactly "0" or "1", the same two values cuoc_bs_dong
                            // and tong_cuoc1 test.
                            if (huyen!="0" & huyen!="1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string stt = Cthuvien.chuyen.OBJ_S(cot);
                            try
                            {
                                int b_stt = int.Parse(stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // These two columns are overwritten rather than checked: ma_dvi with
                            // the user's unit and ma_dvi_htai with tinh_gui.
                            b_dt.Rows[i][j] = ma_tinh_ht;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                    
                         case "tong_cuoc":
                            string ma_kh = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            // For unit 250, the five listed customer codes may have any tong_cuoc;
                            // for everyone else, an empty or zero total fails unless b_kieu_cty is
                            // 740 or 200.
                            if ((ma_tinh_ht == "250") &&
                                (ma_kh == "TTHY" ||
                                    ma_kh == "TTCM" ||
                                    ma_kh == "TTHCM" ||
                                    ma_kh == "TTBG" ||
                                    ma_kh == "TTBN"))
                            {
                            }
                            else if (cot == "" || cot == "0")
                            {
                                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                {
                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                    return 0;
                                }
                            }
                            break;
                        case "ng_nhan":
                            {
                                // The check depends on pt_tt in the same row: "T" needs a staff
                                // code found in b_dt_cbo (upper-cased), "P" needs a K or D
                                // prefixed code, and "C" in any case is checked only for unit 640.
                                string tt = b_dt.Rows[i]["pt_tt"].ToString();
                                if (tt == "T")
                                {
                                    if (cot == "")
                                    {
                                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                    int b_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", cot.ToUpper());
                                    if (b_dong < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                                else if (tt == "P")
                                {
                                    if (b_kieu_cty == "740" || b_kieu_cty == "200" || ma_tinh_ht=="610")
                                    {
                                    }
                                    else
                                    {
                                        // "K123" looks up "123" in the customer table; "D123"
                                        // looks it up in the unit table and then the customer
                                        // table; any other first letter, an empty value, or "0"
                                        // fails.
                                        if (cot != "" & cot != "0")
                                        {
                                            string mm = cot;
                                            string kt_ = mm.Substring(0, 1);
                                            string ma_code = mm.Substring(1);
                                            if (kt_ == "K")
                                            {
                                                int b_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_code);
                                                if (b_dong < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                            else if (kt_ == "D")
                                            {
                                                int b_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", ma_code);
                                                if (b_dong < 0)
                                                {
                                                    b_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_code);
                                                    if (b_dong < 0)
                                                    {
                                                        MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:"+ gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                                return 0;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                            return 0;
                                        }
                                    }
                                }
                                else if (tt.ToUpper() == "C")
                                {
                                    if (cot.Trim() != "" & cot.Trim() != "0")
                                    {
                                        if (buser.ma_dvi == "640")
                                        {
                                            int b_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", cot.ToUpper());
                                            if (b_dong < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                                gr_lke.Rows[i].Cells[j].Activate();
                                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                                return 0;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case "ma_tinh":
                            string ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                            // A ma_tinh of exactly three characters is rejected.
                            if (ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                    }

                    // Empty cells become "0" before the totals below read them.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }

                    // These checks sit inside the column loop, so they run for every cell of row
                    // i. cuoc_chinh + cuoc_bs + p_phi must be within 2 of tong_cuoc: for example,
                    // 27500 against 27501 passes and against 27503 fails, except for unit 631.
                    double son_sau = Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]), 0);
                    son_sau = Math.Round(son_sau, 4);
                    if (Math.Abs(son_sau - Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 2)
                    {
                        if (buser.ma_dvi !="631")
                        {
                            MessageBox.Show("Lỗi :không đồng bộ cước bill: " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                       
                    }

                    // For VND, that sum plus vat must be within 2 of dthu after rounding, except
                    // for units 610, 590, 591 and 631.
                    double son = Math.Round(son_sau + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["vat"]), 0);
                   
                    if (ma_tinh_ht == "610" || ma_tinh_ht == "590" || ma_tinh_ht == "591" || ma_tinh_ht == "631")
                    {

                    }
                    else
                    {
                        if (Math.Abs(son - Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 && ma_nt.Text == "VND" )
                        {
                            MessageBox.Show("Lỗi 1:không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // For VND, dthu_qd must be within 2 of dthu, except for unit 631.
                    if (Math.Abs(Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]), 0) - Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 && ma_nt.Text == "VND" )
                    {
                        if (buser.ma_dvi !="631")
                        {
                            MessageBox.Show("Lỗi 2: không đồng bộ cước bill 1:  " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                       
                    }
                   
                }
            }
            // Reached only after every cell of every row has passed.
            return 1;
        }
    }
}
