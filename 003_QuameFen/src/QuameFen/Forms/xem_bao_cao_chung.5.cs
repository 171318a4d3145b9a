/*
 * Builds a customer's debt statement for a date range and returns the location of the generated
 * file. cong_no_email calls a stored procedure chosen by nsd.ma_dvi to get detail rows and sums
 * their columns. It then applies per-ma_dvi rounding that nudges individual rows by one, and
 * numbers and reformats the rows. Next it builds a one-row header table from those totals, a
 * customer lookup and the nsd fields, placing most values by column position. Both tables go into
 * a DataSet that c_excelmau.InputExcelUrl_Email fills into a template named by a lookup plus the
 * chosen layout index; any failure yields an empty string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using QuameFen;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Returns the string from InputExcelUrl_Email, or an empty string when any step up to that
        /// call throws; errors are only shown in message boxes or swallowed, never rethrown.
        /// </summary>
        string cong_no_email() {
            // kieu_hien_thi is fixed to "E" and never reassigned, so every block guarded by it
            // runs.
            string kieu_hien_thi = "E"; string url = "";
            try 
            { 
                DataSet ds = new DataSet();  DataTable bk = new DataTable(); DataTable ch = new DataTable(); 
                se.se_nsd nsd = se.Fse_KTRA();
                // Flag defaults sent to the procedure: email and sms are "0" or "1", tct is "K" or
                // "C", and loai_bc is "C" or "T" for the two named report kinds and "K" otherwise.
                string email = "0";string sms = "0";string tct = "K";string loai_bc = "K";
                if (chk_tt.Checked) email = "1";
                if (chk_khtong.Checked) sms = "1";
                if (chk_tct.Checked) tct = "C";
                if (m_ten_bao_cao=="cong_no_ps") loai_bc = "C";
                if (m_ten_bao_cao=="cong_no_treo") loai_bc = "T";
                
                // Parameter order is positional and must match the procedure: the two dates passed
                // through chuyen.CNG_SO, the customer code, then the flags with the kvuc value
                // between them.
                object[] pas = new object[8];
                pas[0] = chuyen.CNG_SO(ngay_d.Text);
                pas[1] = chuyen.CNG_SO(ngay_c.Text);
                pas[2] = ma_kh.Text;
                pas[3] = email;
                pas[4] = kvuc.Value.ToString();
                pas[5] = sms;
                pas[6] = tct;
                pas[7] = loai_bc;
                // Default procedure; ma_dvi 250 and 300 use their own variants with the same eight
                // parameters.
                string name_proc = "CPN_BC_CONG_NO_CTIET";
                if (nsd.ma_dvi == "250") name_proc = "CPN_BC_CONG_NO_CTIET_250";
                if (nsd.ma_dvi == "300") name_proc = "CPN_BC_CONG_NO_CTIET_300";

                // For 720 the array grows to nine so the dr_mau value is passed last; values 2 and
                // 3 select the _qt procedure, any other value the plain 720 one.
                if (nsd.ma_dvi == "720")
                {
                    string mauin = dr_mau.Value.ToString();
                    Array.Resize(ref pas, 9);
                    if (mauin == "2" || mauin == "3")
                    {
                        pas[8] = mauin;
                        name_proc = "CPN_BC_CONG_NO_CTIET_720_qt";
                        bk = dbsql.Fdt_LKE(pas, name_proc);
                    }
                    else
                    {
                        pas[8] = mauin;
                        name_proc = "CPN_BC_CONG_NO_CTIET_720";
                        bk = dbsql.Fdt_LKE(pas, name_proc);
                    }
                }
                else
                {
                    bk = dbsql.Fdt_LKE(pas, name_proc);
                }

                double t_ppnl = 0;
                double t_cc = 0; double t_cuoc_chinh_tt = 0;double t_cuoc_hx = 0;double t_vat = 0;double t_pp = 0; double t_ppnl_tn = 0; double t_ppnl_qt = 0;
                double t_cc_pp = 0; double t_dthu_chu_tn = 0;double t_dthu_chu_qt = 0; double t_t_dthu = 0;double t_cc_vat = 0;double dt_lam_tron = 0; double t_cuoc_qt = 0; double t_pp_qt = 0;
                double t_cuoc_phi_pp_qt = 0;double t_vat_qt = 0;double t_t_dthu_qt = 0; double t_tong_phi_qt = 0; double t_tong_phi_qd = 0;double cod = 0; double phi = 0; string cn = "";
                double tong_vat_xl = 0; double tong_dt_xl = 0; double t_cc_bs = 0; double ck_vat = 0; double phi_lam_tron = 0; double vat_lam_tron = 0;
                // Column sums of the returned rows; the header totals derive from these and are
                // taken before the per-ma_dvi rounding below changes rows.
                t_cc = bang.Fn_TIM_TONG(bk, "kluong");
                t_cc_pp = bang.Fn_TIM_TONG(bk, "cuoc_chinh");
                t_cuoc_chinh_tt = bang.Fn_TIM_TONG(bk, "cuoc_chinh_tt");
                t_cuoc_hx = bang.Fn_TIM_TONG(bk, "cuoc_hx");
                t_pp = bang.Fn_TIM_TONG(bk, "phu_phi");
                t_t_dthu = bang.Fn_TIM_TONG(bk, "tong");
                t_ppnl = bang.Fn_TIM_TONG(bk, "ppnl"); 
                t_vat = bang.Fn_TIM_TONG(bk, "vat");
                phi = Math.Round(bang.Fn_TIM_TONG(bk, "phi"));
                t_dthu_chu_tn = bang.Fn_TIM_TONG(bk, "dthu");
                t_ppnl_tn = bang.Fn_TIM_TONG(bk, "ppnl_tn");
                t_ppnl_qt = bang.Fn_TIM_TONG(bk, "ppnl_qt");
                // Derived rather than summed: t_dthu_chu_qt adds cuoc_chinh, ppnl and phu_phi,
                // while t_cuoc_phi_pp_qt leaves out ppnl.
                t_dthu_chu_qt = t_cc_pp + t_ppnl + t_pp;
                t_cuoc_phi_pp_qt = t_cc_pp + t_pp;
                t_cuoc_qt = bang.Fn_TIM_TONG(bk, "tong_cuoc_qt");
                t_pp_qt = bang.Fn_TIM_TONG(bk, "p_phi_qt");
                t_vat_qt = bang.Fn_TIM_TONG(bk, "vat_qt");
                t_t_dthu_qt = bang.Fn_TIM_TONG(bk, "dthu_qt");
                t_tong_phi_qt = bang.Fn_TIM_TONG(bk, "tong_phi_qt");
                t_tong_phi_qd = bang.Fn_TIM_TONG(bk, "tong_phi_qd");
                cod = bang.Fn_TIM_TONG(bk, "cod");
                          
                // tong_vat_xl is 10% of t_tong_phi_qd using Math.Round's default to-even midpoint
                // rule: 12345 gives 1234.5, which rounds to 1234, so tong_dt_xl is 13579.
                tong_vat_xl = Math.Round(t_tong_phi_qd * 0.1, 0);
                tong_dt_xl = t_tong_phi_qd + tong_vat_xl;
                t_cc_bs = bang.Fn_TIM_TONG(bk, "cc_bs");
                ck_vat = bang.Fn_TIM_TONG(bk, "ck_vat");
                // For 100 vat_lam_tron is the rounded vat sum; otherwise it is dthu/11, the 10%
                // share of a tax-inclusive amount, rounded half away from zero: 105005/11 = 9545.9
                // gives 9546, so phi_lam_tron below is 95459.
                if (nsd.ma_dvi == "100")
                    vat_lam_tron = Math.Round(t_vat); 
                else vat_lam_tron = Math.Round(t_dthu_chu_tn / 11, 0, MidpointRounding.AwayFromZero);

                dt_lam_tron = t_dthu_chu_tn;
                // At this point phi_lam_tron plus vat_lam_tron equals dt_lam_tron, the unrounded
                // dthu sum.
                phi_lam_tron = t_dthu_chu_tn - vat_lam_tron;
                //  lam tron cong nho
                if (nsd.ma_dvi == "689")
                {
                    // For 689 the tong sum is matched to phi_lam_tron by adding or removing 1 from
                    // tong and cuoc_chinh on the first so_luong rows. Example: phi_lam_tron 95459
                    // and t_t_dthu 95457 give so_luong 2, so rows 0 and 1 each gain 1.
                    if (t_t_dthu < phi_lam_tron)
                    {
                        // int.Parse needs the difference to print as a whole number; a fractional
                        // one throws into the outer catch. Nothing changes when so_luong is not
                        // below the row count.
                        int so_luong = int.Parse((phi_lam_tron - Math.Round(t_t_dthu)).ToString());
                        if (so_luong < bk.Rows.Count)
                        {

                            for (int i = 0; i < so_luong; i++)
                            {
                                if (i < bk.Rows.Count)
                                {
                                    bk.Rows[i]["tong"] = int.Parse(bk.Rows[i]["tong"].ToString()) + 1;
                                    bk.Rows[i]["cuoc_chinh"] = int.Parse(bk.Rows[i]["cuoc_chinh"].ToString()) + 1;
                                }
                                else { i = so_luong; }
                            }

                        }
                    }
                    // The two conditions are opposite, so at most one branch runs; this one rounds
                    // each cell before subtracting, so touched cells become whole numbers.
                    if (t_t_dthu > phi_lam_tron)
                    {
                        int so_luong = int.Parse((Math.Round(t_t_dthu) - phi_lam_tron).ToString());
                        if (so_luong < bk.Rows.Count)
                        {
                            for (int i = 0; i < so_luong; i++)
                            {
                                if (i < bk.Rows.Count)
                                {
                                    bk.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(bk.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    bk.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(bk.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else { i = so_luong; }
                            }

                        }
                    }
                }
                else if ((nsd.ma_dvi == "530") || (nsd.ma_dvi == "531") || (nsd.ma_dvi == "532"))
                {
                    // For 530 to 532 the rounded phi sum is matched to phi_lam_tron the same way,
                    // moving phi and ppnl together by one per leading row.
                    if (phi < phi_lam_tron)
                    {
                        int so_luong = int.Parse((phi_lam_tron - phi).ToString());
                        if (so_luong < bk.Rows.Count)
                        {

                            for (int i = 0; i < so_luong; i++)
                            {
                                if (i < bk.Rows.Count)
                                {
                                    bk.Rows[i]["phi"] = int.Parse(bk.Rows[i]["phi"].ToString()) + 1;
                                    bk.Rows[i]["ppnl"] = int.Parse(bk.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else { i = so_luong; }
                            }

                        }
                    }

                    if (phi > phi_lam_tron)
                        {
                        int so_luong = int.Parse((phi - phi_lam_tron).ToString());
                        if (so_luong < bk.Rows.Count)
                        {
                            for (int i = 0; i < so_luong; i++)
                            {
                                if (i < bk.Rows.Count)
                                {
                                    bk.Rows[i]["phi"] = int.Parse(bk.Rows[i]["phi"].ToString()) - 1;
                                    bk.Rows[i]["ppnl"] = int.Parse(bk.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else { i = so_luong; }
                            }

                        }
                    }
                }
                else if (nsd.ma_dvi == "141")
                {
                    // For 141 the vat sum is matched to vat_lam_tron; each touched row has vat and
                    // ppnl moved in opposite directions, so vat plus ppnl per row is unchanged and
                    // only the split shifts.
                    if (t_vat < vat_lam_tron)
                    {
                        int so_luong = int.Parse((vat_lam_tron - t_vat).ToString());
                        if (so_luong < bk.Rows.Count)
                        {                                
                            for (int i = 0; i < so_luong; i++)
                            {
                                if (i < bk.Rows.Count)
                                {
                                    bk.Rows[i]["vat"] = int.Parse(bk.Rows[i]["vat"].ToString()) + 1;
                                    bk.Rows[i]["ppnl"] = int.Parse(bk.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else { i = so_luong; }
                            }
                                
                        }
                    }
                    if (t_vat > vat_lam_tron)
                    {
                        int so_luong = int.Parse((t_vat - vat_lam_tron).ToString());
                        if (so_luong < bk.Rows.Count)
                        {                                
                            for (int i = 0; i < so_luong; i++)
                            {
                                if (i < bk.Rows.Count)
                                {
                                    bk.Rows[i]["vat"] = int.Parse(bk.Rows[i]["vat"].ToString()) - 1;
                                    bk.Rows[i]["ppnl"] = int.Parse(bk.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else { i = so_luong; }
                            }
                                
                        }
                    }
                }
               
                // The rounding above changes only the detail rows, and the totals taken earlier
                // reach the header as summed; cc_ppnl is summed here, after those changes.
                t_cc_vat = bang.Fn_TIM_TONG(bk, "cc_ppnl");
                int stt = 0;
                // Rows with a non-empty so_hieu are numbered 1, 2, 3 in order; rows with an empty
                // so_hieu keep their own stt and don't advance the counter.
                for (int i = 0; i < bk.Rows.Count; i++)
                {
                    if (bk.Rows[i]["so_hieu"].ToString() == "")
                    {
                        bk.Rows[i]["stt"] = bk.Rows[i]["stt"];
                    }
                    else
                    {
                        bk.Rows[i]["stt"] = stt + 1;
                        stt = stt + 1;
                    }
                    
                    // ngay_ht must hold at least eight characters laid out as yyyyMMdd; it is
                    // rewritten as dd/MM/yyyy, and a shorter value throws into the outer catch.
                    cn = bk.Rows[i]["ngay_ht"].ToString();
                    bk.Rows[i]["ngay_ht"] = cn.Substring(6, 2) + "/" + cn.Substring(4, 2) + "/" + cn.Substring(0, 4);
                }
                                
                                
                // The template gets a copy named BK; bk itself is still read below for the row
                // count and further sums.
                ch = bk.Copy();
                ch.TableName = ("BK");
                ds.Tables.Add(ch);
                            
                object[] pas_kh = { ma_kh.Text };
                DataTable bd = new DataTable();
                DataTable dt = new DataTable();
                try
                {
                // Customer details from CPN_MA_KH_CT are read from row 0 by column name, each
                // inside a try, so an empty result skips the rest of that block and leaves its
                // fields blank.
                bd = dbsql.Fdt_LKE(pas_kh, "CPN_MA_KH_CT");
                // The positional indices used below assume these ten columns come first, at 0 to
                // 9.
                dt.TableName = ("CH");
                dt.Columns.Add("ngay_d", typeof(String));
                dt.Columns.Add("ngay_c", typeof(String));
                dt.Columns.Add("ma_kh", typeof(String));
                dt.Columns.Add("ten_kh", typeof(String));
                dt.Columns.Add("dchi", typeof(String));
                dt.Columns.Add("ngay_bc", typeof(String));
                dt.Columns.Add("ten_cty", typeof(String));
                dt.Columns.Add("dchi_cty", typeof(String));
                dt.Columns.Add("ngaybc", typeof(String));
                dt.Columns.Add("ten_tat", typeof(String));
                }
                catch
                { }
                if (kieu_hien_thi == "E")
                {
                    // Positions 10 to 47 follow this order: kluong is 10, dthu_chu is 25,
                    // dt_lam_tron_chu is 38, tong_sl is 46 and dthu_chu_hbb is 47. Adding or
                    // reordering a column shifts every later index.
                    dt.Columns.Add("kluong", typeof(String));
                    dt.Columns.Add("cuoc_chinh", typeof(String));
                    dt.Columns.Add("phu_phi", typeof(String));
                    dt.Columns.Add("tong", typeof(String));
                    dt.Columns.Add("ppnl", typeof(String));
                    dt.Columns.Add("vat", typeof(String));
                    dt.Columns.Add("dthu", typeof(String));
                    dt.Columns.Add("mst", typeof(String));
                    dt.Columns.Add("tong_phi", typeof(String));
                    dt.Columns.Add("so_dt", typeof(String));
                    dt.Columns.Add("tong_cc_pp", typeof(String));
                    dt.Columns.Add("ppnl_tn", typeof(String));
                    dt.Columns.Add("ppnl_qt", typeof(String));
                    dt.Columns.Add("cuoc_chinh_tt", typeof(String));
                    dt.Columns.Add("cuoc_hx", typeof(String));
                    dt.Columns.Add("dthu_chu", typeof(String));
                    dt.Columns.Add("tong_cuoc_qt", typeof(String));
                    dt.Columns.Add("p_phi_qt", typeof(String));
                    dt.Columns.Add("vat_qt", typeof(String));
                    dt.Columns.Add("dthu_qt", typeof(String));
                    dt.Columns.Add("tong_phi_qt", typeof(String));
                    dt.Columns.Add("tong_phi_qd", typeof(String));
                    dt.Columns.Add("tong_vat_xl", typeof(String));
                    dt.Columns.Add("tong_dt_xl", typeof(String));
                    dt.Columns.Add("tong_cc_bs", typeof(string));
                    dt.Columns.Add("dt_lam_tron", typeof(string));
                    dt.Columns.Add("phi_lam_tron", typeof(string));
                    dt.Columns.Add("vat_lam_tron", typeof(string));
                    dt.Columns.Add("dt_lam_tron_chu", typeof(string));
                    dt.Columns.Add("tong_cc_ppnl", typeof(string));
                    dt.Columns.Add("lien_he", typeof(string));
                    dt.Columns.Add("cod", typeof(string));
                    dt.Columns.Add("phi", typeof(string));
                    dt.Columns.Add("dchi_lh", typeof(string));
                    dt.Columns.Add("tong_dt_cod", typeof(string));
                    dt.Columns.Add("tong_dt_cod_chu", typeof(string));
                    dt.Columns.Add("tong_sl", typeof(string));
                    dt.Columns.Add("dthu_chu_hbb", typeof(string));
                    // dien_thoai, when added, comes last at 48 and is only ever written by name.
                    if (nsd.ma_dvi == "802" || nsd.ma_dvi == "803") { dt.Columns.Add("dien_thoai", typeof(string)); }
                }


                // The header table always has exactly one row.
                dt.Rows.Add();
                if (kieu_hien_thi == "E")
                {
                    try
                    { 
                        try
                        {
                            // Column 47 gets the Fs_SO_CHU text of a total: for 751 the
                            // tong_chua_vat sum plus 10% (100000 gives 110000), otherwise the dthu
                            // sum.
                            if (nsd.ma_dvi == "751")
                            {
                                double thanh_tien = 0;double tong_chua_vat = 0;
                                tong_chua_vat = bang.Fn_TIM_TONG(bk,"tong_chua_vat");
                                thanh_tien = tong_chua_vat + (tong_chua_vat * 0.1);
                                dt.Rows[0][47] = Cthuvien.chuyen.Fs_SO_CHU("VND", thanh_tien.ToString(), "đồng");
                            }
                            else
                            { dt.Rows[0][47] = Cthuvien.chuyen.Fs_SO_CHU("VND", t_dthu_chu_tn.ToString(), "đồng"); }
                        }
                        catch
                        { }

                        // tong_sl is the full detail row count, including rows that got no stt
                        // number.
                        dt.Rows[0][46] = bk.Rows.Count;
                        dt.Rows[0][10] = chuyen.SO_CSO(t_cc, 1);
                        dt.Rows[0][11] = chuyen.SO_CSO(t_cc_pp, 1);
                        dt.Rows[0][12] = chuyen.SO_CSO(t_pp, 1);
                        dt.Rows[0][13] = chuyen.SO_CSO(t_t_dthu, 1);
                        dt.Rows[0][14] = chuyen.SO_CSO(t_ppnl, 1);
                        dt.Rows[0][15] = chuyen.SO_CSO(t_vat, 1);

                        // For 710 the tong and vat cells are recomputed from dthu as a 10%
                        // inclusive split: 105005/1.1 = 95459.09 rounds to 95459, leaving 9546 of
                        // vat.
                        if (nsd.ma_dvi == "710")
                        {
                            t_t_dthu = Math.Round(t_dthu_chu_tn / 1.1, 0);
                            t_vat = t_dthu_chu_tn - t_t_dthu;
                            dt.Rows[0][15] = chuyen.SO_CSO(t_vat, 1);
                            dt.Rows[0][13] = chuyen.SO_CSO(t_t_dthu, 1);
                        }
                        dt.Rows[0][16] = chuyen.SO_CSO(t_dthu_chu_tn, 1);
                    }
                    catch (Exception ex)
                    { }
                    try
                    {
                        // Column 17 (mst) is overwritten later with labelled text for 740/741 and
                        // 760/761; writing it here first is what lets those labels win.
                        dt.Rows[0][17] = bd.Rows[0]["mst"].ToString();
                        dt.Rows[0][18] = chuyen.SO_CSO(t_dthu_chu_qt, 1);
                        dt.Rows[0][19] = bd.Rows[0]["so_dt"].ToString();
                        dt.Rows[0][20] = chuyen.SO_CSO(t_cuoc_phi_pp_qt, 1);
                        dt.Rows[0][21] = chuyen.SO_CSO(t_ppnl_tn, 1);
                        dt.Rows[0][22] = chuyen.SO_CSO(t_ppnl_qt, 1);
                        dt.Rows[0][23] = chuyen.SO_CSO(t_cuoc_chinh_tt, 1);
                        dt.Rows[0][24] = chuyen.SO_CSO(t_cuoc_hx, 1);

                        // Column 25 gets the Fs_SO_CHU text of dthu. For 750/751 t_dthu_chu_tn
                        // itself is changed, and the changed value also feeds columns 44 and 45
                        // further down.
                        if (nsd.ma_dvi == "750" || nsd.ma_dvi == "751")
                        {
                            if (ma_kh.Text == "MIRALIO")
                            {
                                // For this customer code the amount is reduced by 5% of
                                // dthu/1.1/1.2: 132000 gives 120000, then 100000, a 5000
                                // reduction, leaving 127000.
                                double thanh_tien = 0, thanh_tien1 = 0, thanh_tien2 = 0, thanh_tien3;
                                thanh_tien = t_dthu_chu_tn / 1.1;
                                thanh_tien1 = thanh_tien / 1.2;
                                thanh_tien2 = thanh_tien1 * 0.05;
                                thanh_tien3 = t_dthu_chu_tn - thanh_tien2;
                                t_dthu_chu_tn = thanh_tien3;
                                dt.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", t_dthu_chu_tn.ToString(), "đồng");
                            }
                            else
                            {
                                // Other 750/751 customers: ck_vat is taken off the amount divided
                                // by 1.1 and the result is multiplied back, so 110000 with ck_vat
                                // 1000 gives 99000 × 1.1 = 108900.
                                t_dthu_chu_tn = (t_dthu_chu_tn / 1.1) - ck_vat;
                                t_dthu_chu_tn = t_dthu_chu_tn * 1.1;
                                dt.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", t_dthu_chu_tn.ToString(), "đồng");
                            }

                        }

                        else if (nsd.ma_dvi == "840" || nsd.ma_dvi == "841" || nsd.ma_dvi == "842")
                        {
                            // 840 to 842 use the tong sum plus 10%, read from bk after any
                            // rounding change and left unrounded.
                            double thanh_tien = 0, tien_thue = 0, tong_tt;
                            thanh_tien = bang.Fn_TIM_TONG(bk, "tong");
                            tien_thue = thanh_tien * 0.1;
                            tong_tt = thanh_tien + tien_thue;
                            dt.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", tong_tt.ToString(), "đồng");
                        }
                        else
                        {
                            dt.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", t_dthu_chu_tn.ToString(), "đồng");
                        }
                    }
                    catch { }
                    try
                    {
                        // The _qt figures pass 2 as SO_CSO's second argument; the other totals
                        // pass 1.
                        dt.Rows[0][26] = chuyen.SO_CSO(t_cuoc_qt, 2);
                        dt.Rows[0][27] = chuyen.SO_CSO(t_pp_qt, 2);
                        dt.Rows[0][28] = chuyen.SO_CSO(t_vat_qt, 2);
                        dt.Rows[0][29] = chuyen.SO_CSO(t_t_dthu_qt, 2);
                        dt.Rows[0][30] = chuyen.SO_CSO(t_tong_phi_qt, 2);
                        dt.Rows[0][31] = chuyen.SO_CSO(t_tong_phi_qd, 1);
                        dt.Rows[0][32] = chuyen.SO_CSO(tong_vat_xl, 1);
                        dt.Rows[0][33] = chuyen.SO_CSO(tong_dt_xl, 1);
                        dt.Rows[0][34] = chuyen.SO_CSO(t_cc_bs, 1);
                        dt.Rows[0][35] = chuyen.SO_CSO(dt_lam_tron, 1);
                        // For 750/751 ck_vat is subtracted only for the text in column 38; column
                        // 35 keeps the unreduced dt_lam_tron.
                        if (nsd.ma_dvi == "750" || nsd.ma_dvi == "751")
                        {
                            double thanh_tien = dt_lam_tron - ck_vat;
                            dt.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", thanh_tien.ToString(), "đồng");
                        }
                        else { dt.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_lam_tron.ToString(), "đồng"); }
                        dt.Rows[0][36] = chuyen.SO_CSO(phi_lam_tron, 1);
                        dt.Rows[0][37] = chuyen.SO_CSO(vat_lam_tron, 1);

                        if ((nsd.ma_dvi == "680") || (nsd.ma_dvi == "682") || (nsd.ma_dvi == "170"))
                        {
                            dt_lam_tron = t_t_dthu + Math.Round(t_t_dthu*0.1);

                        }
                        dt.Rows[0][39] = chuyen.SO_CSO(t_cc_vat, 1);
                        dt.Rows[0][40] = bd.Rows[0]["lien_he"].ToString();
                        // cod and phi go in as raw numbers, without SO_CSO formatting.
                        dt.Rows[0][41] = cod;
                        dt.Rows[0][42] = phi;
                        
                    }
                    catch { }
                    try
                    { 
                        dt.Rows[0][43] = bd.Rows[0]["dchi_lh"].ToString();
                        // Columns 44 and 45 hold dthu minus the cod sum, using t_dthu_chu_tn after
                        // any 750/751 change above.
                        dt.Rows[0][44] = chuyen.SO_CSO(t_dthu_chu_tn - cod, 1);
                        dt.Rows[0][45] = Cthuvien.chuyen.Fs_SO_CHU("VND", (t_dthu_chu_tn - cod).ToString(), "đồng");
                          
                    }
                    catch { }
                }
                // Columns 0 to 2 get the raw form text first; some ma_dvi values replace ngay_d
                // below with a sentence, so these writes must come before those branches.
                dt.Rows[0][0] = ngay_d.Text;
                dt.Rows[0][1] = ngay_c.Text;
                dt.Rows[0][2] = ma_kh.Text;
                try
                {
                    // Customer name, address and sometimes mst get per-ma_dvi label text; values
                    // not listed get the bare fields.
                    if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
                    {
                        dt.Rows[0][3] = "Tên khách hàng (Customer's name): " + bd.Rows[0]["ten"].ToString();
                        dt.Rows[0][4] = "Địa chỉ (Address): " + bd.Rows[0]["dchi"].ToString();
                        dt.Rows[0]["mst"] = "Mã số thuế /Tax code: " + bd.Rows[0]["mst"].ToString();
                        dt.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (nsd.ma_dvi == "760" || nsd.ma_dvi == "761")
                    {
                        dt.Rows[0][3] = "Kính gửi:" + bd.Rows[0]["ten"].ToString();
                        dt.Rows[0][4] = "Địa chỉ:" + bd.Rows[0]["dchi"].ToString();
                        dt.Rows[0]["mst"] = "MST:" + bd.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        dt.Rows[0][3] = bd.Rows[0]["ten"].ToString();
                        dt.Rows[0][4] = bd.Rows[0]["dchi"].ToString();
                    }
                    // These ngay_d sentences overwrite the plain date in column 0; 740/741 already
                    // set it in the block above.
                    if ((nsd.ma_dvi == "170") || (nsd.ma_dvi == "171"))
                    {
                        dt.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if ((nsd.ma_dvi == "180") || (nsd.ma_dvi == "181") || (nsd.ma_dvi == "182"))
                    {
                        dt.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (nsd.ma_dvi == "760" || nsd.ma_dvi =="761")
                    {
                        dt.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text +" - " + ngay_c.Text;
                    }
                    // Column 5 (ngay_bc) gets today's date as dd/MM/yyyy, but only if every bd
                    // read above in this try succeeded.
                    dt.Rows[0][5] = System.DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                // 320 always replaces column 5 with a day, month, year sentence; it sits outside
                // any try, so it applies even without customer details.
                if (nsd.ma_dvi == "320") { dt.Rows[0][5] = " Ngày " + System.DateTime.Now.ToString("dd") + " tháng " + System.DateTime.Now.ToString("MM") + " năm " + System.DateTime.Now.ToString("yyyy"); }
                // 802 builds ngay_bc from ngay_c text, which must be laid out dd/MM/yyyy; a
                // shorter value throws and keeps the earlier value.
                if (nsd.ma_dvi == "802") {
                    try
                    {
                        string b1 = ngay_c.Text.ToString();
                        dt.Rows[0]["ngay_bc"] = "ngày " + b1.Substring(0, 2).ToString()
                          + " tháng " + b1.Substring(3, 2).ToString()
                          + " năm " + b1.Substring(6, 4).ToString();

                    }
                    catch { }
                }
                try
                {
                    // Columns 6 to 8 come from nsd and the form, so they fill even when bd is
                    // empty; only ten_tat at 9 needs a customer row.
                    dt.Rows[0][6] = nsd.ten_dvi;
                    dt.Rows[0][7] = nsd.dchi_dvi;

                    if (nsd.ma_dvi == "750") { dt.Rows[0][8] = "Cước phát sinh từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text; }
                    else
                    { dt.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text; }
                    dt.Rows[0][9] = bd.Rows[0]["ten_tat"].ToString();
                }
                catch { }

                if (nsd.ma_dvi == "802" || nsd.ma_dvi == "803")
                {
                    try
                    {
                        dt.Rows[0]["dien_thoai"] = bd.Rows[0]["dien_thoai"].ToString();
                    }
                    catch { }
                }
                // Marks the header row unchanged before the table joins the DataSet after BK.
                dt.AcceptChanges();

                ds.Tables.Add(dt);
                string report = "cong_no";
                try
                {
                    // The template name comes from PBP_KIEU_BC for the key DT_KH_CT_EMAIL; if that
                    // lookup fails or returns no row, cong_no stays.
                    DataTable ct = dbsql.Fdt_LKE((object)"DT_KH_CT_EMAIL", "PBP_KIEU_BC");
                    report = ct.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                try
                {
                    // A dr_mau index other than 0 or -1 (nothing selected) is appended: index 2
                    // turns report into report_2.
                    string i = dr_mau.SelectedIndex.ToString();
                    if (i != "0" & i !="-1")
                    {
                        report = report + "_" + i;
                    }
                }
                catch { }
                    
                string lienhe = ""; 
                if (kieu_hien_thi == "E")
                {
                    try
                    {
                        // Four numbers for InputExcelUrl_Email: three are parsed in order from nsd
                        // fields, and steve2 is always 0. A parse failure leaves that value and
                        // those after it at 0.
                        float hieldt = 0; float dm_vsat = 0; float steve = 0; float steve2 = 0;
                        try
                        {
                            hieldt = float.Parse(nsd.ten_db); dm_vsat = float.Parse(nsd.ten_dbo); steve = float.Parse(nsd.ip);
                        }
                        catch { }
                        try
                        {
                            // The fifth argument defaults to nsd.ten_sv and is replaced by a fixed
                            // image file name for two report names.
                            string isxlsx = nsd.ten_sv;
                            if(report=="DT_KH_CT_231_1") isxlsx = "az.png";
                            if (report == "DT_KH_CT_101_1") isxlsx = "TDT.png";
                            
                            // The DataSet holds BK then CH, the template is report plus .xml, and
                            // output goes under output/. lienhe is passed by reference, and any
                            // exception here is swallowed, leaving url empty.
                            url = c_excelmau.InputExcelUrl_Email(ds, report + ".xml", "output/", ref lienhe, isxlsx, hieldt, dm_vsat, steve, steve2);

                            
                        }
                        catch (Exception ex) { }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                }
                catch (Exception ex) { MessageBox.Show("Lỗi: Không có số liệu"); }
                // url stays empty unless InputExcelUrl_Email returned normally.
                return url;

            }

        }
    }
