/*
 * Builds a one-customer, one-period workbook and returns the string that
 * c_excelmau.InputExcelUrl_Email gives back, or an empty string if anything fails. cong_no_email
 * reads the form's filters and calls a stored procedure chosen by the unit code pl.ma_dvi to get
 * detail rows. It takes per-column aggregates of those rows from bang.Fn_TIM_TONG. For some units
 * it then moves single row cells by one so the rows match a rounded figure. The rows are copied
 * into a table named BK, and a one-row table named CH is filled by column position with those
 * aggregates, chuyen conversions, customer fields from CPN_MA_KH_CT and per-unit labels. Both
 * tables are rendered together against an .xml template whose name comes from PBP_KIEU_BC and the
 * dr_mau selection.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuameFen.KHoTT;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using QuameFen.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Data.OracleClient;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        /// <summary>
        /// Almost every step sits inside the outer try. Any failure that no inner catch handles,
        /// such as a null kvuc.Value, a failing procedure call, a fractional rounding gap or a
        /// short ngay_ht, ends with the "Không có số liệu" message and an empty return value,
        /// because file_email is assigned only by the final export call.
        /// </summary>
        private string cong_no_email()
        {
            // bpt is set to "E" and never reassigned, so every bpt == "E" branch below runs and CH
            // always receives its columns from index 10 onward.
            string bpt = "E";
            string file_email = "";

            try
            {
                // bdt ends up holding exactly two tables, BK for the detail rows and CH for the
                // single header row, and is the only data handed to the export.
                DataSet bdt = new DataSet();
                DataTable order_org = new DataTable();
                DataTable pt = new DataTable();

                //lay thong tin don vi
                se.se_nsd pl = se.Fse_KTRA();
                //chi lay co phi thu
                string cphi = "0";
                // The three check boxes become the procedure's flag arguments; with all of them
                // unchecked the values are "0", "0" and "K".
                if (chk_tt.Checked)
                    cphi = "1";
                //them xl_chung
                string vccp = "0";
                if (chk_khtong.Checked)
                    vccp = "1";
                //0- tong, k- TH KV, C: TH KVC
                string loai_bc = "K";
                if (chk_tct.Checked)
                    loai_bc = "C";

                //CNG
                string dr_loai = "K";
                // dr_loai is "C" for cong_no_ps and "T" for cong_no_treo; every other
                // m_ten_bao_cao keeps "K".
                if (m_ten_bao_cao == "cong_no_ps")
                    dr_loai = "C";
                if (m_ten_bao_cao == "cong_no_treo")
                    dr_loai = "T";

                //lay du lieu: ngay_d,ngay_c,kvuc
                object[] lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, cphi, kvuc.Value.ToString(), vccp, loai_bc, dr_loai };
                //@ngay_d;@ngay_c;@ma_kh;@cphi;@kvuc;@ttin,@tthi,@dr_loai;
                string proc_name = "CPN_BC_CONG_NO_CTIET";
                // Units 250 and 300 call their own procedure with the same eight arguments, unit
                // 720 is handled separately below, and all other units call CPN_BC_CONG_NO_CTIET.
                if (pl.ma_dvi == "250")
                    proc_name = "CPN_BC_CONG_NO_CTIET_250";
                if (pl.ma_dvi == "300")
                    proc_name = "CPN_BC_CONG_NO_CTIET_300";
                // Unit 720 adds a ninth argument, the dr_mau value as text. The values "2" and "3"
                // select the _720_qt procedure, and any other value selects _720.
                if (pl.ma_dvi == "720")
                {
                    //chuyen thu
                    string lks;
                    lks = dr_mau.Value.ToString();

                    if (lks == "2" || lks == "3")
                    {
                        lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, cphi, kvuc.Value.ToString(), vccp, loai_bc, dr_loai, lks };
                        proc_name = "CPN_BC_CONG_NO_CTIET_720_qt";
                        order_org = dbsql.Fdt_LKE(lke, proc_name);
                    }
                    else
                    {
                        lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, cphi, kvuc.Value.ToString(), vccp, loai_bc, dr_loai, lks };
                        proc_name = "CPN_BC_CONG_NO_CTIET_720";
                        order_org = dbsql.Fdt_LKE(lke, proc_name);
                    }
                }
                else
                {
                    // Every unit other than 720 reaches this single call with the eight-argument
                    // lke.
                    order_org = dbsql.Fdt_LKE(lke, proc_name);
                }

                string ngay = "";
                double kluong = 0, cuoc_chinh = 0, cuoc_chinh_tt = 0, cuoc_hx = 0, phu_phi = 0, tong_phi = 0, ppnl = 0, vat = 0, phi = 0,
                    dthu = 0, ppnl_tn = 0, ppnl_qt = 0, a_ppnl = 0, a_cuoc = 0;
                // These are assigned below before they are read, so they need no initial value.
                double tong_cuoc_qt, p_phi_qt, vat_qt, dthu_qt, tong_phi_qt, tong_phi_qd, tong_vat_xl, tong_dt_xl, tong_cc_bs, cod, ck_vat;
                double tamtu, dt_lt, dt_lam_tron, ppnl_lam_tron;
                // All totals are read before the rounding adjustments further down. The CH header
                // figures therefore reflect the rows exactly as the procedure returned them, while
                // the BK copy carries the adjusted rows.
                kluong = bang.Fn_TIM_TONG(order_org, "kluong");
                cuoc_chinh = bang.Fn_TIM_TONG(order_org, "cuoc_chinh");
                cuoc_chinh_tt = bang.Fn_TIM_TONG(order_org, "cuoc_chinh_tt");
                cuoc_hx = bang.Fn_TIM_TONG(order_org, "cuoc_hx");
                phu_phi = bang.Fn_TIM_TONG(order_org, "phu_phi");
                tong_phi = bang.Fn_TIM_TONG(order_org, "tong");
                ppnl = bang.Fn_TIM_TONG(order_org, "ppnl");
                vat = bang.Fn_TIM_TONG(order_org, "vat");
                // Only phi is rounded at this point, so the 530–532 comparison below works on a
                // whole number.
                phi = Math.Round(bang.Fn_TIM_TONG(order_org, "phi"));
                dthu = bang.Fn_TIM_TONG(order_org, "dthu");
                ppnl_tn = bang.Fn_TIM_TONG(order_org, "ppnl_tn");
                ppnl_qt = bang.Fn_TIM_TONG(order_org, "ppnl_qt");
                // a_cuoc and a_ppnl are later written to CH indices 18 and 20. For example,
                // cuoc_chinh 100000, ppnl 5000 and phu_phi 2000 give 107000 and 102000.
                a_cuoc = cuoc_chinh + ppnl + phu_phi;
                a_ppnl = cuoc_chinh + phu_phi;
                tong_cuoc_qt = bang.Fn_TIM_TONG(order_org, "tong_cuoc_qt");
                p_phi_qt = bang.Fn_TIM_TONG(order_org, "p_phi_qt");
                vat_qt = bang.Fn_TIM_TONG(order_org, "vat_qt");
                dthu_qt = bang.Fn_TIM_TONG(order_org, "dthu_qt");
                tong_phi_qt = bang.Fn_TIM_TONG(order_org, "tong_phi_qt");
                tong_phi_qd = bang.Fn_TIM_TONG(order_org, "tong_phi_qd");
                cod = bang.Fn_TIM_TONG(order_org, "cod");

                // Math.Round without a mode rounds halves to even. tong_phi_qd 12345 gives 1234.5,
                // which becomes 1234, so tong_dt_xl is 13579.
                tong_vat_xl = Math.Round(tong_phi_qd * 0.1, 0);
                tong_dt_xl = tong_phi_qd + tong_vat_xl;
                tong_cc_bs = bang.Fn_TIM_TONG(order_org, "cc_bs");
                ck_vat = bang.Fn_TIM_TONG(order_org, "ck_vat");
                // tamtu is the tax share of dthu. Unit 100 takes the rounded vat total. Every
                // other unit takes dthu / 11 rounded half away from zero, which is the tax part
                // when dthu already includes 10%: dthu 110000 gives tamtu 10000 and dt_lam_tron
                // 100000.
                if (pl.ma_dvi == "100")
                {
                    tamtu = Math.Round(vat);
                }
                else
                {
                    tamtu = Math.Round((dthu) / 11, 0, MidpointRounding.AwayFromZero);
                }
                // dt_lt keeps the original dthu, because units 750/751 reassign dthu further down.
                dt_lt = dthu;
                dt_lam_tron = dthu - tamtu;

                //sửa đổi tính lại phí- thuế- tổng dt(do dt- chỉ là khi tạo sẽ bị lệch 1d so CTiet)
                if (pl.ma_dvi == "689")
                {
                    // Unit 689 spreads the gap between tong_phi and dt_lam_tron one unit per row.
                    // With tong_phi 99998 and dt_lam_tron 100000, so_hang is 2, so rows 0 and 1
                    // get tong and cuoc_chinh raised by 1. Nothing changes when the gap is not
                    // smaller than the row count. A fractional gap makes int.Parse throw into the
                    // outer catch.
                    if (tong_phi < dt_lam_tron)
                    {
                        int so_hang = int.Parse((dt_lam_tron - Math.Round(tong_phi)).ToString());
                        if (so_hang < order_org.Rows.Count)
                        {
                            for (int i = 0; i < so_hang; i++)
                            {
                                if (i < order_org.Rows.Count)
                                {
                                    // int.Parse needs these cells to hold whole-number text; a
                                    // cell with a decimal part throws and aborts the report
                                    // through the outer catch.
                                    order_org.Rows[i]["tong"] = int.Parse(order_org.Rows[i]["tong"].ToString()) + 1;
                                    order_org.Rows[i]["cuoc_chinh"] = int.Parse(order_org.Rows[i]["cuoc_chinh"].ToString()) + 1;
                                }
                                else
                                {
                                    i = so_hang;
                                }
                            }
                        }
                    }
                    // In the reverse case the first so_hang rows are lowered by 1. Here each cell
                    // is parsed as double and rounded first, so fractional cells are accepted, and
                    // the gap is measured from the rounded tong_phi.
                    if (tong_phi > dt_lam_tron)
                    {
                        int so_hang = int.Parse((Math.Round(tong_phi) - dt_lam_tron).ToString());
                        if (so_hang < order_org.Rows.Count)
                        {
                            for (int i = 0; i < so_hang; i++)
                            {
                                if (i < order_org.Rows.Count)
                                {
                                    order_org.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(order_org.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    order_org.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(order_org.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    i = so_hang;
                                }
                            }
                        }
                    }
                }
                else if (pl.ma_dvi == "530" || pl.ma_dvi == "531" || pl.ma_dvi == "532")
                {
                    // Units 530–532 close the gap between the rounded phi total and dt_lam_tron by
                    // moving phi and ppnl of the first rows by 1 each, in the same direction. For
                    // example, phi 99997 against 100000 raises three rows.
                    if (phi < dt_lam_tron)
                    {
                        int so_hang = int.Parse((dt_lam_tron - phi).ToString());
                        if (so_hang < order_org.Rows.Count)
                        {
                            for (int i = 0; i < so_hang; i++)
                            {
                                if (i < order_org.Rows.Count)
                                {
                                    order_org.Rows[i]["phi"] = int.Parse(order_org.Rows[i]["phi"].ToString()) + 1;
                                    order_org.Rows[i]["ppnl"] = int.Parse(order_org.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = so_hang;
                                }
                            }
                        }
                    }
                    // In the mirror case phi and ppnl are both lowered by 1 in the first so_hang
                    // rows, again only when there are more rows than units of gap.
                    if (phi > dt_lam_tron)
                    {
                        int so_hang = int.Parse((phi - dt_lam_tron).ToString());
                        if (so_hang < order_org.Rows.Count)
                        {
                            for (int i = 0; i < so_hang; i++)
                            {
                                if (i < order_org.Rows.Count)
                                {
                                    order_org.Rows[i]["phi"] = int.Parse(order_org.Rows[i]["phi"].ToString()) - 1;
                                    order_org.Rows[i]["ppnl"] = int.Parse(order_org.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = so_hang;
                                }
                            }
                        }
                    }
                }
                else if (pl.ma_dvi == "141")
                {
                    // Unit 141 compares vat with tamtu and shifts one unit per row between vat and
                    // ppnl in opposite directions, so each touched row keeps the same vat + ppnl
                    // sum. For example, vat 9998 against tamtu 10000 gives rows 0 and 1 vat +1 and
                    // ppnl −1.
                    if (vat < tamtu)
                    {
                        int so_hang = int.Parse((tamtu - vat).ToString());
                        if (so_hang < order_org.Rows.Count)
                        {
                            for (int i = 0; i < so_hang; i++)
                            {
                                if (i < order_org.Rows.Count)
                                {
                                    order_org.Rows[i]["vat"] = int.Parse(order_org.Rows[i]["vat"].ToString()) + 1;
                                    order_org.Rows[i]["ppnl"] = int.Parse(order_org.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = so_hang;
                                }
                            }
                        }
                    }
                    // When vat exceeds tamtu the shift runs the other way: vat −1 and ppnl +1 on
                    // the first rows.
                    if (vat > tamtu)
                    {
                        int so_hang = int.Parse((vat - tamtu).ToString());
                        if (so_hang < order_org.Rows.Count)
                        {
                            for (int i = 0; i < so_hang; i++)
                            {
                                if (i < order_org.Rows.Count)
                                {
                                    order_org.Rows[i]["vat"] = int.Parse(order_org.Rows[i]["vat"].ToString()) - 1;
                                    order_org.Rows[i]["ppnl"] = int.Parse(order_org.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = so_hang;
                                }
                            }
                        }
                    }
                }
                // This aggregate is read after the adjustments, so unlike the earlier totals it
                // sees the adjusted rows; it feeds CH index 39.
                ppnl_lam_tron = bang.Fn_TIM_TONG(order_org, "cc_ppnl");

                // i_dem counts only rows with a so_hieu. Those rows are numbered 1, 2, 3 in order,
                // while blank rows keep their own stt: so_hieu "A", "", "B" gives 1, unchanged, 2.
                int i_dem = 0;
                for (int i = 0; i < order_org.Rows.Count; i++)
                {
                    if (order_org.Rows[i]["so_hieu"].ToString() == "")
                    {
                        order_org.Rows[i]["stt"] = order_org.Rows[i]["stt"];
                    }
                    else
                    {
                        order_org.Rows[i]["stt"] = i_dem + 1;
                        i_dem++;
                    }
                    ngay = order_org.Rows[i]["ngay_ht"].ToString();
                    // ngay_ht must hold at least eight characters in year, month, day order and is
                    // rewritten as dd/MM/yyyy. A shorter value makes Substring throw into the
                    // outer catch.
                    order_org.Rows[i]["ngay_ht"] = ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4);
                }
                // The copy is taken after renumbering and the date rewrite, and it is named BK for
                // the template.
                pt = order_org.Copy();
                pt.TableName = "BK";
                bdt.Tables.Add(pt);
                //load thong tin khách hàng
                object[] lks_khach = new object[] { ma_kh.Text };
                DataTable search = new DataTable();
                DataTable order_org2 = new DataTable();
                // If CPN_MA_KH_CT throws, the catch skips all ten column adds. The columns added
                // next then start at index 0 instead of 10, so every ordinal write below lands on
                // a different column.
                try
                {
                    // If this lookup returns no rows, each later search.Rows[0] access throws
                    // inside its own try, and the remaining assignments in that try are skipped.
                    search = dbsql.Fdt_LKE(lks_khach, "CPN_MA_KH_CT");
                    order_org2.TableName = "CH";
                    order_org2.Columns.Add("ngay_d", typeof(string));
                    order_org2.Columns.Add("ngay_c", typeof(string));
                    order_org2.Columns.Add("ma_kh", typeof(string));
                    order_org2.Columns.Add("ten_kh", typeof(string));
                    order_org2.Columns.Add("dchi", typeof(string));
                    order_org2.Columns.Add("ngay_bc", typeof(string));
                    order_org2.Columns.Add("ten_cty", typeof(string));
                    order_org2.Columns.Add("dchi_cty", typeof(string));
                    order_org2.Columns.Add("ngaybc", typeof(string));
                    order_org2.Columns.Add("ten_tat", typeof(string));
                }
                catch { }
                // Later writes address columns by position: kluong is 10, mst 17, dthu_chu 25,
                // dt_lam_tron 35, lien_he 40, tong_sl 46 and dthu_chu_hbb 47, with dien_thoai at
                // 48 only for units 802/803. Inserting or reordering a column shifts every later
                // index.
                if (bpt == "E")
                {
                    order_org2.Columns.Add("kluong", typeof(string));
                    order_org2.Columns.Add("cuoc_chinh", typeof(string));
                    order_org2.Columns.Add("phu_phi", typeof(string));
                    order_org2.Columns.Add("tong", typeof(string));
                    order_org2.Columns.Add("ppnl", typeof(string));
                    order_org2.Columns.Add("vat", typeof(string));
                    order_org2.Columns.Add("dthu", typeof(string));
                    order_org2.Columns.Add("mst", typeof(string));
                    order_org2.Columns.Add("tong_phi", typeof(string));
                    order_org2.Columns.Add("so_dt", typeof(string));
                    order_org2.Columns.Add("tong_cc_pp", typeof(string));
                    order_org2.Columns.Add("ppnl_tn", typeof(string));
                    order_org2.Columns.Add("ppnl_qt", typeof(string));
                    order_org2.Columns.Add("cuoc_chinh_tt", typeof(string));
                    order_org2.Columns.Add("cuoc_hx", typeof(string));
                    order_org2.Columns.Add("dthu_chu", typeof(string));
                    order_org2.Columns.Add("tong_cuoc_qt", typeof(string));
                    order_org2.Columns.Add("p_phi_qt", typeof(string));
                    order_org2.Columns.Add("vat_qt", typeof(string));
                    order_org2.Columns.Add("dthu_qt", typeof(string));
                    order_org2.Columns.Add("tong_phi_qt", typeof(string));
                    order_org2.Columns.Add("tong_phi_qd", typeof(string));
                    order_org2.Columns.Add("tong_vat_xl", typeof(string));
                    order_org2.Columns.Add("tong_dt_xl", typeof(string));
                    order_org2.Columns.Add("tong_cc_bs", typeof(string));
                    order_org2.Columns.Add("dt_lam_tron", typeof(string));
                    order_org2.Columns.Add("phi_lam_tron", typeof(string));
                    order_org2.Columns.Add("vat_lam_tron", typeof(string));
                    order_org2.Columns.Add("dt_lam_tron_chu", typeof(string));
                    order_org2.Columns.Add("tong_cc_ppnl", typeof(string));
                    order_org2.Columns.Add("lien_he", typeof(string));
                    order_org2.Columns.Add("cod", typeof(string));
                    order_org2.Columns.Add("phi", typeof(string));
                    order_org2.Columns.Add("dchi_lh", typeof(string));
                    order_org2.Columns.Add("tong_dt_cod", typeof(string));
                    order_org2.Columns.Add("tong_dt_cod_chu", typeof(string));
                    order_org2.Columns.Add("tong_sl", typeof(string));
                    order_org2.Columns.Add("dthu_chu_hbb", typeof(string));
                    if(pl.ma_dvi == "802" || pl.ma_dvi == "803")
                    order_org2.Columns.Add("dien_thoai", typeof(string));
                }
                // The single header row is created before any value is written, and every write
                // below targets Rows[0].
                order_org2.Rows.Add();
                if (bpt == "E")
                {
                    try
                    {
                        //them dong bang ke
                        try
                        {
                            // Unit 751 bases index 47 on tong_chua_vat plus 10%, so 100000 gives
                            // 110000; other units use dthu. A failure here is swallowed by the
                            // inner catch, so the figures after it are still written.
                            if (pl.ma_dvi == "751")
                            {
                                double tong_tam = 0, tong_918 = 0;
                                tong_918 = bang.Fn_TIM_TONG(order_org, "tong_chua_vat");
                                tong_tam = tong_918 + tong_918 * 0.1;
                                order_org2.Rows[0][47] = chuyen.Fs_SO_CHU("VND", tong_tam.ToString(), "đồng");
                            }
                            else
                            {
                                order_org2.Rows[0][47] = chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");
                            }
                        }
                        catch { }

                        // tong_sl receives the detail row count, including rows with an empty
                        // so_hieu.
                        order_org2.Rows[0][46] = order_org.Rows.Count;
                        order_org2.Rows[0][10] = chuyen.SO_CSO(kluong, 1);
                        order_org2.Rows[0][11] = chuyen.SO_CSO(cuoc_chinh, 1);
                        order_org2.Rows[0][12] = chuyen.SO_CSO(phu_phi, 1);
                        order_org2.Rows[0][13] = chuyen.SO_CSO(tong_phi, 1);
                        order_org2.Rows[0][14] = chuyen.SO_CSO(ppnl, 1);
                        order_org2.Rows[0][15] = chuyen.SO_CSO(vat, 1);
                        // Unit 710 overwrites indices 13 and 15 by splitting dthu at 10%: dthu
                        // 110000 gives tong_phi 100000 and vat 10000.
                        if (pl.ma_dvi == "710")
                        {
                            tong_phi = Math.Round(dthu / 1.1, 0);
                            vat = dthu - tong_phi;

                            order_org2.Rows[0][15] = chuyen.SO_CSO(vat, 1);
                            order_org2.Rows[0][13] = chuyen.SO_CSO(tong_phi, 1);
                        }
                        order_org2.Rows[0][16] = chuyen.SO_CSO(dthu, 1);

                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        // mst is read first, so an empty customer lookup skips every index from 17
                        // to 25 in this block.
                        order_org2.Rows[0][17] = search.Rows[0]["mst"].ToString();
                        // Index 18 (the tong_phi column) receives a_cuoc, and index 20
                        // (tong_cc_pp) receives a_ppnl.
                        order_org2.Rows[0][18] = chuyen.SO_CSO(a_cuoc, 1);
                        order_org2.Rows[0][19] = search.Rows[0]["so_dt"].ToString();
                        order_org2.Rows[0][20] = chuyen.SO_CSO(a_ppnl, 1);
                        order_org2.Rows[0][21] = chuyen.SO_CSO(ppnl_tn, 1);
                        order_org2.Rows[0][22] = chuyen.SO_CSO(ppnl_qt, 1);
                        order_org2.Rows[0][23] = chuyen.SO_CSO(cuoc_chinh_tt, 1);
                        order_org2.Rows[0][24] = chuyen.SO_CSO(cuoc_hx, 1);
                        // For units 750/751 dthu itself is replaced before conversion, and the new
                        // value also feeds the figures at indices 44 and 45.
                        if (pl.ma_dvi == "750" || pl.ma_dvi== "751")
                        {
                            // For customer VTC, dthu 132000 becomes 120000 after /1.1 and 100000
                            // after /1.2. Five percent of that, 5000, is deducted, leaving dthu
                            // 127000.
                            if(ma_kh.Text== "VTC")
                            {
                                double ccptvat = 0;

                                double chuavat = 0;
                                double ppdvcp = 0;
                                double a_ccp = 0;
                                chuavat = dthu / 1.1;
                                ppdvcp = chuavat / 1.2;
                                ccptvat = ppdvcp * 0.05;
                                a_ccp = dthu - ccptvat;
                                dthu = a_ccp;
                                order_org2.Rows[0][25] = chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");
                            }
                            else
                            {
                                // For other customers, ck_vat is taken off the amount without tax
                                // and 10% is added back: dthu 110000 with ck_vat 1000 gives 99000
                                // and then about 108900.
                                dthu = dthu / 1.1 - ck_vat;
                                dthu *= 1.1;

                                order_org2.Rows[0][25] = chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");
                            }
                        }
                        else if (pl.ma_dvi == "840" || pl.ma_dvi == "841" || pl.ma_dvi == "842")
                        {
                            // Units 840–842 convert the tong aggregate plus 10% (100000 gives
                            // 110000) and leave dthu unchanged.
                            var a_ccp = bang.Fn_TIM_TONG(order_org, "tong");
                            double vatxa = a_ccp * 0.1;
                            double a_pdl = a_ccp + vatxa;
                            order_org2.Rows[0][25] = chuyen.Fs_SO_CHU("VND", a_pdl.ToString(), "đồng");
                        }
                        else
                        {
                            order_org2.Rows[0][25] = chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");
                        }
                    }
                    catch { }
                    try
                    {
                        // The five _qt figures pass 2 as the second SO_CSO argument; every other
                        // figure passes 1.
                        order_org2.Rows[0][26] = chuyen.SO_CSO(tong_cuoc_qt, 2);
                        order_org2.Rows[0][27] = chuyen.SO_CSO(p_phi_qt, 2);
                        order_org2.Rows[0][28] = chuyen.SO_CSO(vat_qt, 2);
                        order_org2.Rows[0][29] = chuyen.SO_CSO(dthu_qt, 2);
                        order_org2.Rows[0][30] = chuyen.SO_CSO(tong_phi_qt, 2);
                        order_org2.Rows[0][31] = chuyen.SO_CSO(tong_phi_qd, 1);
                        order_org2.Rows[0][32] = chuyen.SO_CSO(tong_vat_xl, 1);
                        order_org2.Rows[0][33] = chuyen.SO_CSO(tong_dt_xl, 1);
                        order_org2.Rows[0][34] = chuyen.SO_CSO(tong_cc_bs, 1);
                        // Index 35 receives dt_lt, the original dthu, while index 36 receives
                        // dt_lam_tron and 37 receives tamtu.
                        order_org2.Rows[0][35] = chuyen.SO_CSO(dt_lt, 1);
                        // For 750/751 index 38 uses dt_lt minus ck_vat, so dt_lt 110000 with
                        // ck_vat 1000 gives 109000; others use dt_lt as is.
                        if (pl.ma_dvi == "750" || pl.ma_dvi == "751")
                        {
                            double c = dt_lt - ck_vat;
                            order_org2.Rows[0][38] = chuyen.Fs_SO_CHU("VND", c.ToString(), "đồng");
                        }
                        else
                        {
                            order_org2.Rows[0][38] = chuyen.Fs_SO_CHU("VND", dt_lt.ToString(), "đồng");
                        }
                        order_org2.Rows[0][36] = chuyen.SO_CSO(dt_lam_tron, 1);
                        order_org2.Rows[0][37] = chuyen.SO_CSO(tamtu, 1);
                        order_org2.Rows[0][39] = chuyen.SO_CSO(ppnl_lam_tron, 1);
                        // lien_he is read before cod and phi are stored, so an empty customer
                        // lookup also leaves indices 41 and 42 empty.
                        order_org2.Rows[0][40] = search.Rows[0]["lien_he"].ToString();
                        order_org2.Rows[0][41] = cod;
                        order_org2.Rows[0][42] = phi;

                    }
                    catch { }

                    //số tiền COD
                    try
                    {
                        // dchi_lh is read first. The figures at 44 and 45 use dthu after any
                        // 750/751 replacement: dthu 500000 and cod 200000 give 300000.
                        order_org2.Rows[0][43] = search.Rows[0]["dchi_lh"].ToString();
                        order_org2.Rows[0][44] = chuyen.SO_CSO(dthu - cod, 1);
                        order_org2.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (dthu - cod).ToString(), "đồng");
                    }
                    catch { }
                }
                // Indices 0–2 are written outside any try, so they are filled even when the
                // customer row is missing.
                order_org2.Rows[0][0] = ngay_d.Text;
                order_org2.Rows[0][1] = ngay_c.Text;
                order_org2.Rows[0][2] = ma_kh.Text;
                try
                {
                    // Units 740/741 and 760/761 put labels in front of the customer name, address
                    // and mst. Units 740/741 also replace ngay_d with a period sentence,
                    // overwriting the raw date written above.
                    if (pl.ma_dvi == "740" || pl.ma_dvi == "741")
                    {
                        order_org2.Rows[0][3] = "Tên khách hàng (Customer's name): " + search.Rows[0]["ten"].ToString();
                        order_org2.Rows[0][4] = "Địa chỉ (Address): " + search.Rows[0]["dchi"].ToString();
                        order_org2.Rows[0]["mst"] = "Mã số thuế /Tax code: " + search.Rows[0]["mst"].ToString();
                        order_org2.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày "+ngay_c.Text;
                    }
                    else if (pl.ma_dvi == "760" || pl.ma_dvi == "761")
                    {
                        order_org2.Rows[0][3] = "Kính gửi:" + search.Rows[0]["ten"].ToString();
                        order_org2.Rows[0][4] = "Địa chỉ:" + search.Rows[0]["dchi"].ToString();
                        order_org2.Rows[0]["mst"] = "MST:" + search.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        order_org2.Rows[0][3] = search.Rows[0]["ten"].ToString();
                        order_org2.Rows[0][4] = search.Rows[0]["dchi"].ToString();
                    }
                    // These per-unit ngay_d texts also overwrite index 0. Only one unit-code group
                    // matches at a time, so at most one of them applies.
                    if (pl.ma_dvi == "170" || pl.ma_dvi == "171")
                    {
                        order_org2.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (pl.ma_dvi == "180" || pl.ma_dvi == "181" || pl.ma_dvi == "182")
                    {
                        order_org2.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (pl.ma_dvi == "760" || pl.ma_dvi == "761")
                    {
                        order_org2.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }
                    // ngay_bc is today's date and is set last in this try, so a missing customer
                    // row leaves it empty.
                    order_org2.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                // Unit 320 replaces index 5 with a sentence built from today's day, month and
                // year.
                if (pl.ma_dvi == "320")
                {
                    order_org2.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                // Unit 802 builds ngay_bc from ngay_c.Text, reading positions 0–1, 3–4 and 6–9 as
                // day, month and year. A shorter text throws and keeps the previous value.
                if (pl.ma_dvi == "802")
                {
                    try
                    {
                        var ngay_bcs = ngay_c.Text.ToString();
                        order_org2.Rows[0]["ngay_bc"] = "ngày " + ngay_bcs.Substring(0, 2).ToString() + " tháng " + ngay_bcs.Substring(3, 2).ToString() + " năm " + ngay_bcs.Substring(6, 4).ToString();
                    }
                    catch { }
                }
                try
                {
                    // ten_cty and dchi_cty come from the unit record pl. ten_tat is read last
                    // because it alone depends on the customer lookup.
                    order_org2.Rows[0][6] = pl.ten_dvi;
                    order_org2.Rows[0][7] = pl.dchi_dvi;
                    if (pl.ma_dvi == "750")
                    {
                        order_org2.Rows[0][8] = "Cước phát sinh từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else
                    {
                        order_org2.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    }
                    order_org2.Rows[0][9] = search.Rows[0]["ten_tat"].ToString();
                }
                catch { }
                if (pl.ma_dvi == "802" || pl.ma_dvi == "803")
                {
                    try
                    {
                        order_org2.Rows[0]["dien_thoai"] = search.Rows[0]["dien_thoai"].ToString();
                    }
                    catch { }
                }
                order_org2.AcceptChanges();
                // CH joins BK in bdt; the template reads both by these table names.
                bdt.Tables.Add(order_org2);
                string rpts = "cong_no";


                //thay đổi báo cáo căn cứ vào bảng: BPT_TEN_BC;tên mâu Email
                try
                {
                    // The template name is the first ten_bc row returned by PBP_KIEU_BC for
                    // DT_KH_CT_EMAIL. If the call fails or returns no rows, rpts stays "cong_no".
                    DataTable dt_ten_bc = dbsql.Fdt_LKE("DT_KH_CT_EMAIL", "PBP_KIEU_BC");
                    rpts = dt_ten_bc.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                try
                {
                    // Any dr_mau selection other than index 0 or no selection (-1) adds a suffix.
                    // For example, ten_bc DT_KH_CT_231 with index 1 becomes DT_KH_CT_231_1, which
                    // then gets the az.png logo.
                    string loai = dr_mau.SelectedIndex.ToString();
                    if (loai != "0" & loai != "-1")
                    {
                        rpts = rpts + "_" + loai;
                    }
                }
                catch { }

                string file_name_in = "";
                if (bpt == "E")
                {
                    try
                    {
                        // x, y and leftmargin are parsed in order from pl.ten_db, pl.ten_dbo and
                        // pl.ip inside one try, so the first failing parse leaves that value and
                        // the later ones at 0. topmargin is never changed from 0.
                        float x = 0;
                        float y = 0;
                        float leftmargin = 0;
                        float topmargin = 0;
                        try
                        {
                            x = float.Parse(pl.ten_db); y = float.Parse(pl.ten_dbo); leftmargin = float.Parse(pl.ip);
                        }
                        catch { }
                        try
                        {
                            // The logo defaults to pl.ten_sv and is replaced only for the two
                            // report names below.
                            string logo_image = pl.ten_sv;
                            if (rpts == "DT_KH_CT_231_1") logo_image = "az.png";
                            if (rpts == "DT_KH_CT_101_1") logo_image = "TDT.png";
                            // The export uses template rpts + ".xml" and the "output/" folder. If
                            // it throws, the catch swallows the error and file_email stays empty.
                            // file_name_in is passed by ref but not read afterwards.
                            file_email = c_excelmau.InputExcelUrl_Email(bdt, rpts + ".xml", "output/", ref file_name_in, logo_image, x, y, leftmargin, topmargin);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure not caught further in ends here: the message is shown and the method
                // still returns file_email, which is empty.
                MessageBox.Show("Lỗi: Không có số liệu");
            }
            // Callers get an empty string whenever the export did not complete.
            return file_email;
        }
    }
}
