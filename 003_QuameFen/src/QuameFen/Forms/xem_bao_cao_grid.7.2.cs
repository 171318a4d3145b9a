/*
 * Builds a two-table DataSet for one customer and date range and sends it either to an Excel
 * template or to a report form. The session's unit code (`ma_dvi`) steers nearly every step: the
 * stored-procedure parameters, the procedure name, the rounding adjustments on the detail rows,
 * and the header labels. Detail rows are fetched first and their columns summed. Per-unit rounding
 * edits the rows, then they are renumbered, their dates reformatted, and the rows copied into the
 * table `BK`. A one-row header table `CH` is then filled by column position with totals, amounts
 * in words and customer fields. Finally a template name is looked up, suffixed with the chosen
 * layout index, and passed to the export.
 */
using QuameFen.Forms.baocao;
using Cthuvien;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Excel.Serialization;
using Infragistics.Win;
using System.Data.SqlClient;
using System.Runtime.InteropServices;


namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        /// <summary>
        /// `b_kieu` "E" produces the Excel output through `c_excelmau`; any other value opens
        /// `BC_KT` with a `.rpt` template. The whole body sits in one try, so any exception not
        /// caught by an inner handler ends the method with the no-data message.
        /// </summary>
        private void cong_no_ecxel(string b_kieu)
        {
            try
            {
                DataSet ds_Excel = new DataSet();
                DataTable dt_Excel_ctiet = new DataTable();
                DataTable dt_Excel_chung = new DataTable();
                // Besides `ma_dvi`, this session object later supplies the unit name and address
                // for the header and the signature image and placement values (`ten_sv`, `ten_db`,
                // `ten_dbo`, `ip`) for the Excel export.
                se.se_nsd If_se = se.Fse_KTRA();

                object[] bh1;
                // The procedures receive the checkbox states as strings: "1"/"0" for `tt` and
                // `kluong`, and "C"/"K" for `chk_tctT`.
                string tt = "0";
                if (chk_tt.Checked) tt = "1";
                string kluong = "0";
                if (chk_khtong.Checked) kluong = "1";
                string chk_tctT = "K";
                if (chk_tct.Checked) chk_tctT = "C";

                // `chk_congnoT` becomes "C" for the `cong_no_ps` report, "T" for `cong_no_treo`,
                // and stays "K" for any other report name.
                string chk_congnoT = "K";
                if (m_ten_bao_cao == "cong_no_ps") chk_congnoT = "C";
                if (m_ten_bao_cao == "cong_no_treo") chk_congnoT = "T";

                // Unit 230 sends ten parameters. These add the region value, the partner code (the
                // selected row's "ma" cell, or empty when the dropdown text is empty) and a 1/0
                // new-customer flag. Every other unit sends eight, with an empty string in the
                // region slot.
                if (If_se.ma_dvi == "230")
                {
                    string doitacT = "";
                    if (dr_doitac.Text != "")
                    {
                        doitacT = dr_doitac.SelectedRow.Cells["ma"].Text;
                    }
                    int nhom_kh = 0;

                    if (chk_kh_moi.Checked)
                    {
                        nhom_kh = 1;
                    }
                    bh1 = new object[] {chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tt, kvuc.Value.ToString(), kluong, chk_tctT, chk_congnoT, doitacT, nhom_kh};

                }
                else
                {
                    bh1 = new object[] {chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tt, "", kluong, chk_tctT, chk_congnoT};

                }

                // The procedure name defaults here and is replaced for units 250, 230 and 300.
                // Unit 720 is handled separately below.
                string spT = "CPN_BC_CONG_NO_CTIET";
                if (If_se.ma_dvi == "250") spT = "CPN_BC_CONG_NO_CTIET_250";
                if (If_se.ma_dvi == "230") spT = "VTAI_BC_CONG_NO_CTIET_PHONG_04_01_2019";
                if (If_se.ma_dvi == "300") spT = "CPN_BC_CONG_NO_CTIET_300";
                // Unit 720 discards the array built above and sends nine parameters ending with
                // the `dr_mau` value. Values "2" and "3" select the `_qt` procedure; any other
                // value selects the plain 720 procedure.
                if (If_se.ma_dvi == "720")
                {
                    string rd_720 = dr_mau.Value.ToString();
                    if (rd_720 == "2" || rd_720 == "3")
                    {
                        bh1 = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tt, kvuc.Value.ToString(), kluong, chk_tctT, chk_congnoT,rd_720};
                        spT = "CPN_BC_CONG_NO_CTIET_720_qt";

                        dt_Excel_ctiet = dbsql.Fdt_LKE(bh1, spT);
                    }
                    else
                    {
                        bh1 = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tt, kvuc.Value.ToString(), kluong, chk_tctT, chk_congnoT,rd_720 };
                        spT = "CPN_BC_CONG_NO_CTIET_720";
                        dt_Excel_ctiet = dbsql.Fdt_LKE(bh1, spT);
                    }

                }
                else
                {
                    dt_Excel_ctiet = dbsql.Fdt_LKE(bh1, spT);
                }

                // Running totals for the header. Each is filled once from the detail table below;
                // a few are recomputed later for particular units.
                string ngay_ht_T = "";
                double tong_kluong = 0;
                double tong_cuoc_cr = 0;
                double tt_cuoc_cr = 0;
                double tong_cuoc_hx = 0;
                double tong_pp = 0;
                double tong_cuoc = 0;
                double tong_ppnl = 0;
                double tong_vat = 0;
                double tong_phi = 0;
                double tong_thu = 0;
                double tong_ppnl_tn = 0;
                double tong_ppnl_qt = 0;
                double tong_cuoc_pp = 0;
                double tong_cuoc_ttcc = 0;
                double tong_cuoc_qt = 0;
                double tong_p_phi_qt = 0;
                double tong_vat_qt = 0;
                double tong_thu_qt = 0;
                double tong_phi_qt = 0;
                double tong_phi_qd = 0;
                double tong_phi_ld = 0;
                double p_tt_cc_bs = 0;
                double phi_ld = 0;
                double vat_a = 0;
                double tien_tt = 0;
                double thanh_tien = 0;
                double tt_cpnl = 0;
                double pt = 0;
                double cod = 0;


                // `bang.Fn_TIM_TONG` sums the named column over the detail rows. These sums are
                // taken before the rounding edits further down, so they keep their pre-edit values
                // even after rows are changed.
                tong_kluong = bang.Fn_TIM_TONG(dt_Excel_ctiet, "kluong");
                tong_cuoc_cr = bang.Fn_TIM_TONG(dt_Excel_ctiet, "cuoc_chinh");
                tt_cuoc_cr = bang.Fn_TIM_TONG(dt_Excel_ctiet, "cuoc_chinh_tt");
                tong_cuoc_hx = bang.Fn_TIM_TONG(dt_Excel_ctiet, "cuoc_hx");
                tong_pp = bang.Fn_TIM_TONG(dt_Excel_ctiet, "phu_phi");
                tong_cuoc = bang.Fn_TIM_TONG(dt_Excel_ctiet, "tong");
                tong_ppnl = bang.Fn_TIM_TONG(dt_Excel_ctiet, "ppnl");
                tong_vat = bang.Fn_TIM_TONG(dt_Excel_ctiet, "vat");
                tong_phi = Math.Round(bang.Fn_TIM_TONG(dt_Excel_ctiet, "phi"));
                tong_thu = bang.Fn_TIM_TONG(dt_Excel_ctiet, "dthu");
                tong_ppnl_tn = bang.Fn_TIM_TONG(dt_Excel_ctiet, "ppnl_tn");
                tong_ppnl_qt = bang.Fn_TIM_TONG(dt_Excel_ctiet, "ppnl_qt");
                // Derived totals: for cuoc_chinh 1000, ppnl 50 and phu_phi 30, `tong_cuoc_pp` is
                // 1080 and `tong_cuoc_ttcc` is 1030.
                tong_cuoc_pp = tong_cuoc_cr + tong_ppnl + tong_pp;
                tong_cuoc_ttcc = tong_cuoc_cr + tong_pp;
                tong_cuoc_qt = bang.Fn_TIM_TONG(dt_Excel_ctiet, "tong_cuoc_qt");
                tong_p_phi_qt = bang.Fn_TIM_TONG(dt_Excel_ctiet, "p_phi_qt");
                tong_vat_qt = bang.Fn_TIM_TONG(dt_Excel_ctiet, "vat_qt");
                tong_thu_qt = bang.Fn_TIM_TONG(dt_Excel_ctiet, "dthu_qt");
                tong_phi_qt = bang.Fn_TIM_TONG(dt_Excel_ctiet, "tong_phi_qt");
                tong_phi_qd = bang.Fn_TIM_TONG(dt_Excel_ctiet, "tong_phi_qd");
                cod = bang.Fn_TIM_TONG(dt_Excel_ctiet, "cod");
                // `Math.Round` with no mode rounds half to even. A `tong_phi_qd` of 12345 gives
                // 1234.5, which becomes 1234, so `tong_phi_ld` is 13579.
                phi_ld = Math.Round(tong_phi_qd * 0.1, 0);
                tong_phi_ld = tong_phi_qd + phi_ld;
                p_tt_cc_bs = bang.Fn_TIM_TONG(dt_Excel_ctiet, "cc_bs");
                pt = bang.Fn_TIM_TONG(dt_Excel_ctiet, "ck_vat");

                // Unit 100 uses its summed vat column. Every other unit treats `dthu` as
                // VAT-inclusive at 10%: 1100 / 11 gives 100, and halves round away from zero.
                if (If_se.ma_dvi == "100")
                {
                    vat_a = Math.Round(tong_vat);
                }
                else
                {
                    vat_a = Math.Round(tong_thu / 11, 0, MidpointRounding.AwayFromZero);
                }

                // `thanh_tien` keeps the original `tong_thu`, because `tong_thu` itself may be
                // reduced later for units 750/751. With `tong_thu` 1100 and `vat_a` 100, `tien_tt`
                // is 1000.
                thanh_tien = tong_thu;
                tien_tt = tong_thu - vat_a;
                // Unit 689 spreads the gap between `tong_cuoc` and the pre-VAT amount across the
                // rows, one unit per row starting at row 0. Example: `tien_tt` 1000 and
                // `tong_cuoc` 997 give a gap of 3, so rows 0–2 each get +1 on `tong` and
                // `cuoc_chinh`. This happens only when the gap is smaller than the row count;
                // otherwise no row is changed.
                if (If_se.ma_dvi == "689")
                {

                    // cắt bớt làm tròn
                    if (tong_cuoc < tien_tt)
                    {
                        // The difference is parsed as an int from its string form, so it must be a
                        // whole number. A fractional `tien_tt` makes `int.Parse` throw, and the
                        // outer handler then shows the no-data message.
                        int m1min = int.Parse((tien_tt - Math.Round(tong_cuoc)).ToString());
                        if (m1min < dt_Excel_ctiet.Rows.Count)
                        {
                            for (int d3 = 0; d3 < m1min; d3++)
                            {
                                if (d3 < dt_Excel_ctiet.Rows.Count)
                                {
                                    dt_Excel_ctiet.Rows[d3]["tong"] = int.Parse(dt_Excel_ctiet.Rows[d3]["tong"].ToString()) + 1;
                                    dt_Excel_ctiet.Rows[d3]["cuoc_chinh"] = int.Parse(dt_Excel_ctiet.Rows[d3]["cuoc_chinh"].ToString()) + 1;
                                }
                                else
                                {
                                    d3 = m1min;
                                }

                            }

                        }

                    }
                    //thêm bớt làm tròn
                    if (tong_cuoc > tien_tt)
                    {
                        // The opposite direction rounds `tong_cuoc` before subtracting. For 1002.4
                        // against 1000 the gap is 2, and rows 0 and 1 are first rounded and then
                        // lowered by one in `tong` and `cuoc_chinh`.
                        int m1 = int.Parse((Math.Round(tong_cuoc) - tien_tt).ToString());
                        if (m1 < dt_Excel_ctiet.Rows.Count)
                        {
                            for (int d3 = 0; d3 < m1; d3++)
                            {
                                if (d3 < dt_Excel_ctiet.Rows.Count)
                                {
                                    dt_Excel_ctiet.Rows[d3]["tong"] = int.Parse(Math.Round(double.Parse(dt_Excel_ctiet.Rows[d3]["tong"].ToString())).ToString()) - 1;
                                    dt_Excel_ctiet.Rows[d3]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt_Excel_ctiet.Rows[d3]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    d3 = m1;
                                }

                            }

                        }

                    }

                }
                else
                {
                    // Units 530–532 compare the already-rounded `tong_phi` with `tien_tt`. They
                    // move `phi` and `ppnl` together by one unit per row, in the same
                    // count-smaller-than-rows way as unit 689.
                    if (If_se.ma_dvi == "530" || If_se.ma_dvi == "531" || If_se.ma_dvi == "532")
                    {
                        if (tong_phi < tien_tt)
                        {
                            int m1min = int.Parse((tien_tt - tong_phi).ToString());
                            if (m1min < dt_Excel_ctiet.Rows.Count)
                            {
                                for (int d3 = 0; d3 < m1min; d3++)
                                {
                                    if (d3 < dt_Excel_ctiet.Rows.Count)
                                    {
                                        dt_Excel_ctiet.Rows[d3]["phi"] = int.Parse(dt_Excel_ctiet.Rows[d3]["phi"].ToString()) + 1;
                                        dt_Excel_ctiet.Rows[d3]["ppnl"] = int.Parse(dt_Excel_ctiet.Rows[d3]["ppnl"].ToString()) + 1;
                                    }
                                    else
                                    {
                                        d3 = m1min;
                                    }
                                }

                            }

                        }
                        //thêm bớt làm tròn
                        if (tong_phi > tien_tt)
                        {
                            int m1 = int.Parse((tong_phi - tien_tt).ToString());
                            if (m1 < dt_Excel_ctiet.Rows.Count)
                            {
                                for (int d3 = 0; d3 < m1; d3++)
                                {
                                    if (d3 < dt_Excel_ctiet.Rows.Count)
                                    {
                                        dt_Excel_ctiet.Rows[d3]["phi"] = int.Parse(dt_Excel_ctiet.Rows[d3]["phi"].ToString()) - 1;
                                        dt_Excel_ctiet.Rows[d3]["ppnl"] = int.Parse(dt_Excel_ctiet.Rows[d3]["ppnl"].ToString()) - 1;
                                    }
                                    else
                                    {
                                        d3 = m1;
                                    }

                                }

                            }
                        }
                    }
                    else
                    {
                        if (If_se.ma_dvi == "170" || If_se.ma_dvi == "171")
                        {
                            if (tong_cuoc < tien_tt)
                            {
                            }
                            if (tong_cuoc > tien_tt)
                            {
                            }
                        }
                        else
                        {
                            // Unit 141 shifts one unit per row between `ppnl` and `vat`, so each
                            // row's `vat + ppnl` stays unchanged. Example: a summed vat of 98
                            // against a `vat_a` of 100 gives rows 0 and 1 vat +1 and ppnl −1.
                            if (If_se.ma_dvi == "141")
                            {
                                //thêm bớt làm tròn
                                if (tong_vat < vat_a)
                                {
                                    int m1 = int.Parse((vat_a - tong_vat).ToString());
                                    if (m1 < dt_Excel_ctiet.Rows.Count)
                                    {
                                        for (int d3 = 0; d3 < m1; d3++)
                                        {
                                            if (d3 < dt_Excel_ctiet.Rows.Count)
                                            {
                                                dt_Excel_ctiet.Rows[d3]["vat"] = int.Parse(dt_Excel_ctiet.Rows[d3]["vat"].ToString()) + 1;
                                                dt_Excel_ctiet.Rows[d3]["ppnl"] = int.Parse(dt_Excel_ctiet.Rows[d3]["ppnl"].ToString()) - 1;
                                            }
                                            else
                                            {
                                                d3 = m1;
                                            }


                                        }

                                    }
                                }
                                // The reverse shift: with a summed vat of 102 against 100, rows 0
                                // and 1 get vat −1 and ppnl +1.
                                if (tong_vat > vat_a)
                                {
                                    int m1 = int.Parse((tong_vat - vat_a).ToString());
                                    if (m1 < dt_Excel_ctiet.Rows.Count)
                                    {
                                        for (int d3 = 0; d3 < m1; d3++)
                                        {
                                            if (d3 < dt_Excel_ctiet.Rows.Count)
                                            {
                                                dt_Excel_ctiet.Rows[d3]["vat"] = int.Parse(dt_Excel_ctiet.Rows[d3]["vat"].ToString()) - 1;
                                                dt_Excel_ctiet.Rows[d3]["ppnl"] = int.Parse(dt_Excel_ctiet.Rows[d3]["ppnl"].ToString()) + 1;
                                            }
                                            else
                                            {
                                                d3 = m1;
                                            }


                                        }

                                    }
                                }
                            }
                        }
                    }

                }

                // Unlike the earlier totals, this sum is taken after the rounding edits, so it
                // reflects the edited rows.
                tt_cpnl = bang.Fn_TIM_TONG(dt_Excel_ctiet, "cc_ppnl");

                // Rows with an empty `so_hieu` keep their existing `stt`. All others are numbered
                // 1, 2, 3… consecutively, skipping the empty ones.
                int stt = 0;
                for (int m = 0; m < dt_Excel_ctiet.Rows.Count; m++)
                {
                    if (dt_Excel_ctiet.Rows[m]["so_hieu"].ToString() == "")
                    {
                        dt_Excel_ctiet.Rows[m]["stt"] = dt_Excel_ctiet.Rows[m]["stt"];
                    }
                    else
                    {
                        dt_Excel_ctiet.Rows[m]["stt"] = stt + 1;
                        stt++;
                    }
                    // `ngay_ht` is read as eight characters, year then month then day, and
                    // rewritten as day/month/year. A value shorter than eight characters makes
                    // `Substring` throw, which reaches the outer handler.
                    ngay_ht_T = dt_Excel_ctiet.Rows[m]["ngay_ht"].ToString();
                    dt_Excel_ctiet.Rows[m]["ngay_ht"] = ngay_ht_T.Substring(6, 2) + "/" + ngay_ht_T.Substring(4, 2) + "/" + ngay_ht_T.Substring(0, 4);
                }

                // The DataSet receives a copy of the edited detail rows under the name `BK`. The
                // header table joins it later as `CH`.
                dt_Excel_chung = dt_Excel_ctiet.Copy();
                dt_Excel_chung.TableName = "BK";

                ds_Excel.Tables.Add(dt_Excel_chung);

                // Customer lookup by `ma_kh`. Its first row supplies the name, address, tax code,
                // phone, contact, contact address, short name and, for units 802/803, the
                // `dien_thoai` value. The ten string columns added here are header positions 0–9.
                object[] bh_cty = {ma_kh.Text};
                DataTable dt_cty = new DataTable();
                DataTable dt_Excel_ttin = new DataTable();

                try
                {
                    dt_cty = dbsql.Fdt_LKE(bh_cty, "CPN_MA_KH_CT");
                    dt_Excel_ttin.TableName = "CH";
                    dt_Excel_ttin.Columns.Add("ngay_d", typeof(string));
                    dt_Excel_ttin.Columns.Add("ngay_c", typeof(string));
                    dt_Excel_ttin.Columns.Add("ma_kh", typeof(string));
                    dt_Excel_ttin.Columns.Add("ten_kh", typeof(string));
                    dt_Excel_ttin.Columns.Add("dchi", typeof(string));
                    dt_Excel_ttin.Columns.Add("ngay_bc", typeof(string));
                    dt_Excel_ttin.Columns.Add("ten_cty", typeof(string));
                    dt_Excel_ttin.Columns.Add("dchi_cty", typeof(string));
                    dt_Excel_ttin.Columns.Add("ngaybc", typeof(string));
                    dt_Excel_ttin.Columns.Add("ten_tat", typeof(string));
                }
                catch { }


                // Excel-only columns. Rows are written by zero-based position, one less than each
                // trailing number, so `kluong` is position 10 and `dthu_chu_hbb` is position 47.
                // Units 802/803 append `dien_thoai` as position 48.
                if (b_kieu == "E")
                {
                    dt_Excel_ttin.Columns.Add("kluong", typeof(string));  //11
                    dt_Excel_ttin.Columns.Add("cuoc_chinh", typeof(string));   //12
                    dt_Excel_ttin.Columns.Add("phu_phi", typeof(string));  //13
                    dt_Excel_ttin.Columns.Add("tong", typeof(string));  // 14
                    dt_Excel_ttin.Columns.Add("ppnl", typeof(string));  // 15
                    dt_Excel_ttin.Columns.Add("vat", typeof(string));  // 16
                    dt_Excel_ttin.Columns.Add("dthu", typeof(string));  //17
                    dt_Excel_ttin.Columns.Add("mst", typeof(string));  //18
                    dt_Excel_ttin.Columns.Add("tong_phi", typeof(string));  // 19
                    dt_Excel_ttin.Columns.Add("so_dt", typeof(string));  // 20
                    dt_Excel_ttin.Columns.Add("tong_cc_pp", typeof(string));   //21
                    dt_Excel_ttin.Columns.Add("ppnl_tn", typeof(string));  //22
                    dt_Excel_ttin.Columns.Add("ppnl_qt", typeof(string));  //23
                    dt_Excel_ttin.Columns.Add("cuoc_chinh_tt", typeof(string));  //24
                    dt_Excel_ttin.Columns.Add("cuoc_hx", typeof(string));  //25
                    dt_Excel_ttin.Columns.Add("dthu_chu", typeof(string));  // 26
                    dt_Excel_ttin.Columns.Add("tong_cuoc_qt", typeof(string));   //27
                    dt_Excel_ttin.Columns.Add("p_phi_qt", typeof(string));  // 28
                    dt_Excel_ttin.Columns.Add("vat_qt", typeof(string));  //29
                    dt_Excel_ttin.Columns.Add("dthu_qt", typeof(string));  //30
                    dt_Excel_ttin.Columns.Add("tong_phi_qt", typeof(string));  // 31
                    dt_Excel_ttin.Columns.Add("tong_phi_qd", typeof(string));   //32
                    dt_Excel_ttin.Columns.Add("tong_vat_xl", typeof(string));  // 33
                    dt_Excel_ttin.Columns.Add("tong_dt_xl", typeof(string));   //34
                    dt_Excel_ttin.Columns.Add("tong_cc_bs", typeof(string));  //35
                    dt_Excel_ttin.Columns.Add("dt_lam_tron", typeof(string));   //36
                    dt_Excel_ttin.Columns.Add("phi_lam_tron", typeof(string));   //37
                    dt_Excel_ttin.Columns.Add("vat_lam_tron", typeof(string));  //38
                    dt_Excel_ttin.Columns.Add("dt_lam_tron_chu", typeof(string));  //39
                    dt_Excel_ttin.Columns.Add("tong_cc_ppnl", typeof(string));   //40
                    dt_Excel_ttin.Columns.Add("lien_he", typeof(string));  //41
                    dt_Excel_ttin.Columns.Add("cod", typeof(string));   //42
                    dt_Excel_ttin.Columns.Add("phi", typeof(string));   //43
                    dt_Excel_ttin.Columns.Add("dchi_lh", typeof(string));  //44
                    dt_Excel_ttin.Columns.Add("tong_dt_cod", typeof(string));  //45
                    dt_Excel_ttin.Columns.Add("tong_dt_cod_chu", typeof(string));   //46
                    dt_Excel_ttin.Columns.Add("tong_sl", typeof(string));   //47
                    dt_Excel_ttin.Columns.Add("dthu_chu_hbb", typeof(string));   //48
                    if (If_se.ma_dvi == "802" || If_se.ma_dvi == "803")
                    {
                        dt_Excel_ttin.Columns.Add("dien_thoai", typeof(string));  //49
                    }
                }
                else
                {
                    // The report-form header has only positions 10–15 beyond the ten shared
                    // columns, and those are filled positionally in the else branch below.
                    dt_Excel_ttin.Columns.Add("mst", typeof(string));
                    dt_Excel_ttin.Columns.Add("so_dt", typeof(string));
                    dt_Excel_ttin.Columns.Add("lien_he", typeof(string));
                    dt_Excel_ttin.Columns.Add("tong_vat_xl", typeof(string));
                    dt_Excel_ttin.Columns.Add("tong_dt_xl", typeof(string));
                    dt_Excel_ttin.Columns.Add("dthu_chu", typeof(string));
                }

                // One empty header row; every later write goes into `Rows[0]`.
                dt_Excel_ttin.Rows.Add();

                if (b_kieu == "E")
                {

                    try
                    {
                        try
                        {
                            // Position 47 is an amount in words via `Fs_SO_CHU`. Unit 751 uses the
                            // summed `tong_chua_vat` plus 10% (1000 → 1100); every other unit uses
                            // `tong_thu`. A failure here only skips this one field.
                            if (If_se.ma_dvi == "751")
                            {
                                double ttthu = 0;
                                double curctba = bang.Fn_TIM_TONG(dt_Excel_ctiet, "tong_chua_vat");
                                ttthu = curctba + curctba * 0.1;
                                dt_Excel_ttin.Rows[0][47] = chuyen.Fs_SO_CHU("VND", ttthu.ToString(), "đồng");
                            }
                            else
                            {
                                dt_Excel_ttin.Rows[0][47] = chuyen.Fs_SO_CHU("VND", tong_thu.ToString(), "đồng");
                            }
                        }
                        catch { }


                        // Position 46 counts every detail row, including those with an empty
                        // `so_hieu`.
                        dt_Excel_ttin.Rows[0][46] = dt_Excel_ctiet.Rows.Count;  //tong so dong
                        // Totals go through `chuyen.SO_CSO` with 1 as the second argument. The
                        // `_qt` totals further down pass 2 instead.
                        dt_Excel_ttin.Rows[0][10] = chuyen.SO_CSO(tong_kluong, 1);
                        dt_Excel_ttin.Rows[0][11] = chuyen.SO_CSO(tong_cuoc_cr, 1);
                        dt_Excel_ttin.Rows[0][12] = chuyen.SO_CSO(tong_pp, 1);
                        dt_Excel_ttin.Rows[0][13] = chuyen.SO_CSO(tong_cuoc, 1);
                        dt_Excel_ttin.Rows[0][14] = chuyen.SO_CSO(tong_ppnl, 1);
                        dt_Excel_ttin.Rows[0][15] = chuyen.SO_CSO(tong_vat, 1);
                        // Unit 710 splits `tong_thu` as VAT-inclusive at 10%: 1100 gives
                        // `tong_cuoc` 1000 and `tong_vat` 100. These overwrite positions 13 and 15
                        // written just above.
                        if (If_se.ma_dvi == "710")
                        {
                            tong_cuoc = Math.Round(tong_thu / 1.1, 0);
                            tong_vat = tong_thu - tong_cuoc;
                            dt_Excel_ttin.Rows[0][15] = chuyen.SO_CSO(tong_vat, 1);
                            dt_Excel_ttin.Rows[0][13] = chuyen.SO_CSO(tong_cuoc, 1);
                        }
                        dt_Excel_ttin.Rows[0][16] = chuyen.SO_CSO(tong_thu, 1);
                    }
                    catch (Exception)
                    {
                    }
                    // If the customer lookup returned no rows, the first line throws and positions
                    // 17–25 are all left empty, since this whole block shares one catch.
                    try
                    {
                        dt_Excel_ttin.Rows[0][17] = dt_cty.Rows[0]["mst"].ToString();
                        dt_Excel_ttin.Rows[0][18] = chuyen.SO_CSO(tong_cuoc_pp, 1);
                        dt_Excel_ttin.Rows[0][19] = dt_cty.Rows[0]["so_dt"].ToString();
                        dt_Excel_ttin.Rows[0][20] = chuyen.SO_CSO(tong_cuoc_ttcc, 1);
                        dt_Excel_ttin.Rows[0][21] = chuyen.SO_CSO(tong_ppnl_tn, 1);
                        dt_Excel_ttin.Rows[0][22] = chuyen.SO_CSO(tong_ppnl_qt, 1);
                        dt_Excel_ttin.Rows[0][23] = chuyen.SO_CSO(tt_cuoc_cr, 1);
                        dt_Excel_ttin.Rows[0][24] = chuyen.SO_CSO(tong_cuoc_hx, 1);
                        // làm tròn thành tiền
                        if (If_se.ma_dvi == "750" || If_se.ma_dvi == "751")
                        {
                            if (ma_kh.Text == "VTC")
                            {
                                double pt_tx = 0;
                                double tt_tx = 0;
                                double cc_tx = 0;
                                double tt_tb_tx = 0;
                                // Example: `tong_thu` 1320 gives 1200, then 1000, then a deduction
                                // of 50, leaving `tong_thu` at 1270.
                                tt_tx = tong_thu / 1.1;
                                cc_tx = tt_tx / 1.2;
                                pt_tx = cc_tx * 0.05;
                                tt_tb_tx = tong_thu - pt_tx;
                                tong_thu = tt_tb_tx;
                                dt_Excel_ttin.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_thu.ToString(), "đồng");
                            }
                            else
                            {
                                // Removes `pt` (the summed `ck_vat`) before re-adding 10%. For
                                // 1100 with `pt` 50, the result is (1000 − 50) × 1.1 = 1045.
                                tong_thu = tong_thu / 1.1 - pt;
                                tong_thu = tong_thu * 1.1;
                                dt_Excel_ttin.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_thu.ToString(), "đồng");
                            }

                        }
                        // Units 840–842 word the summed `tong` column plus 10% (2000 → 2200).
                        // Every other unit rewrites position 25 from the current `tong_thu`.
                        if (If_se.ma_dvi == "840" || If_se.ma_dvi == "841" || If_se.ma_dvi == "842")
                        {
                            double curr_vtc = 0;
                            double pt_vtc = 0;
                            double tt_vtc = 0;
                            curr_vtc = bang.Fn_TIM_TONG(dt_Excel_ctiet, "tong");
                            pt_vtc = curr_vtc * 0.1;
                            tt_vtc = curr_vtc + pt_vtc;
                            dt_Excel_ttin.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tt_vtc.ToString(), "đồng");
                        }
                        else
                        {
                            dt_Excel_ttin.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_thu.ToString(), "đồng");
                        }
                    }
                    catch { }

                    // Positions 26–39 hold the `_qt` totals, the fee split, the rounded amounts
                    // and their words. An empty customer table throws at the `lien_he` read, which
                    // leaves positions 40–42 empty.
                    try
                    {
                        dt_Excel_ttin.Rows[0][26] = chuyen.SO_CSO(tong_cuoc_qt, 2);
                        dt_Excel_ttin.Rows[0][27] = chuyen.SO_CSO(tong_p_phi_qt, 2);
                        dt_Excel_ttin.Rows[0][28] = chuyen.SO_CSO(tong_vat_qt, 2);
                        dt_Excel_ttin.Rows[0][29] = chuyen.SO_CSO(tong_thu_qt, 2);
                        dt_Excel_ttin.Rows[0][30] = chuyen.SO_CSO(tong_phi_qt, 2);
                        dt_Excel_ttin.Rows[0][31] = chuyen.SO_CSO(tong_phi_qd, 1);
                        dt_Excel_ttin.Rows[0][32] = chuyen.SO_CSO(phi_ld, 1);
                        dt_Excel_ttin.Rows[0][33] = chuyen.SO_CSO(tong_phi_ld, 1);
                        dt_Excel_ttin.Rows[0][34] = chuyen.SO_CSO(p_tt_cc_bs, 1);
                        dt_Excel_ttin.Rows[0][35] = chuyen.SO_CSO(thanh_tien, 1);

                        // Position 38 words `thanh_tien`. For 750/751 it first removes `pt`, so
                        // 1100 with `pt` 50 is worded as 1050.
                        if (If_se.ma_dvi == "750" || If_se.ma_dvi == "751")
                        {
                            double th_vat = thanh_tien - pt;
                            dt_Excel_ttin.Rows[0][38] = chuyen.Fs_SO_CHU("VND", th_vat.ToString(), "đồng");
                        }
                        else
                        {
                            dt_Excel_ttin.Rows[0][38] = chuyen.Fs_SO_CHU("VND", thanh_tien.ToString(), "đồng");
                        }
                        dt_Excel_ttin.Rows[0][36] = chuyen.SO_CSO(tien_tt, 1);
                        dt_Excel_ttin.Rows[0][37] = chuyen.SO_CSO(vat_a, 1);
                        if (If_se.ma_dvi == "680" || If_se.ma_dvi == "682" || If_se.ma_dvi == "170")
                        {
                            thanh_tien = tong_cuoc + Math.Round(tong_cuoc * 0.1);
                        }
                        dt_Excel_ttin.Rows[0][39] = chuyen.SO_CSO(tt_cpnl, 1);
                        dt_Excel_ttin.Rows[0][40] = dt_cty.Rows[0]["lien_he"].ToString();
                        dt_Excel_ttin.Rows[0][41] = cod;
                        dt_Excel_ttin.Rows[0][42] = tong_phi;
                    }
                    catch { }
                    // Positions 44–45 are `tong_thu` (after any 750/751 reduction) minus the
                    // summed COD, as a number and in words.
                    try
                    {
                        dt_Excel_ttin.Rows[0][43] = dt_cty.Rows[0]["dchi_lh"].ToString();
                        dt_Excel_ttin.Rows[0][44] = chuyen.SO_CSO(tong_thu - cod, 1);
                        dt_Excel_ttin.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (tong_thu - cod).ToString(), "đồng");
                    }
                    catch { }

                }
                else
                {
                    // These reads are not guarded. An empty customer table throws to the outer
                    // handler, which shows the no-data message and exports nothing.
                    dt_Excel_ttin.Rows[0][10] = dt_cty.Rows[0]["so_dt"].ToString();
                    dt_Excel_ttin.Rows[0][11] = dt_cty.Rows[0]["mst"].ToString();
                    dt_Excel_ttin.Rows[0][12] = dt_cty.Rows[0]["lien_he"].ToString();
                    dt_Excel_ttin.Rows[0][13] = chuyen.SO_CSO(phi_ld, 1);
                    dt_Excel_ttin.Rows[0][14] = chuyen.SO_CSO(tong_phi_ld, 1);
                    dt_Excel_ttin.Rows[0][15] = chuyen.Fs_SO_CHU("VND", tong_thu.ToString(), "đồng");
                }

                // Positions 0–2 take the raw filter texts. Some units overwrite position 0
                // (`ngay_d`) below with a labelled range.
                dt_Excel_ttin.Rows[0][0] = ngay_d.Text;
                dt_Excel_ttin.Rows[0][1] = ngay_c.Text;
                dt_Excel_ttin.Rows[0][2] = ma_kh.Text;
                try
                {
                    // Units 740/741 and 760/761 get labelled name, address and tax-code lines.
                    // `mst` is written by name, since its position differs between the two column
                    // layouts.
                    if (If_se.ma_dvi == "740" || If_se.ma_dvi == "741")
                    {
                        dt_Excel_ttin.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt_cty.Rows[0]["ten"].ToString();
                        dt_Excel_ttin.Rows[0][4] = "Địa chỉ (Address): " + dt_cty.Rows[0]["dchi"].ToString();
                        dt_Excel_ttin.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt_cty.Rows[0]["mst"].ToString();
                        dt_Excel_ttin.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (If_se.ma_dvi == "760" || If_se.ma_dvi == "761")
                    {
                        dt_Excel_ttin.Rows[0][3] = "Kính gửi:" + dt_cty.Rows[0]["ten"].ToString();
                        dt_Excel_ttin.Rows[0][4] = "Địa chỉ:" + dt_cty.Rows[0]["dchi"].ToString();
                        dt_Excel_ttin.Rows[0]["mst"] = "MST:" + dt_cty.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        dt_Excel_ttin.Rows[0][3] = dt_cty.Rows[0]["ten"].ToString();
                        dt_Excel_ttin.Rows[0][4] = dt_cty.Rows[0]["dchi"].ToString();
                    }
                    // Later assignments win: for 760/761 position 0 ends up with the third form of
                    // range text.
                    if (If_se.ma_dvi == "170" || If_se.ma_dvi == "171")
                    {
                        dt_Excel_ttin.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (If_se.ma_dvi == "180" || If_se.ma_dvi == "181" || If_se.ma_dvi == "182")
                    {
                        dt_Excel_ttin.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (If_se.ma_dvi == "760" || If_se.ma_dvi == "761")
                    {
                        dt_Excel_ttin.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }
                    // Position 5 is today's date as dd/MM/yyyy. Unit 320 replaces it with a worded
                    // form, and unit 802 replaces it with a date taken from `ngay_c`.
                    dt_Excel_ttin.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                if (If_se.ma_dvi == "320")
                {
                    dt_Excel_ttin.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                if (If_se.ma_dvi == "802")
                {
                    try
                    {
                        string fromDate = ngay_c.Text.ToString();
                        // Assumes `ngay_c` is dd/MM/yyyy, taking characters 0–1, 3–4 and 6–9. A
                        // shorter text throws, and the field keeps today's date.
                        dt_Excel_ttin.Rows[0]["ngay_bc"] = "ngày " + fromDate.Substring(0, 2).ToString() + " tháng " + fromDate.Substring(3, 2).ToString() + " năm " + fromDate.Substring(6, 4).ToString();
                    }
                    catch { }
                }
                try
                {
                    // Positions 6–9 are the unit name and address, the range text, and the
                    // customer's short name. A failure on `ten_tat` leaves only position 9 empty.
                    dt_Excel_ttin.Rows[0][6] = If_se.ten_dvi;
                    dt_Excel_ttin.Rows[0][7] = If_se.dchi_dvi;
                    if (If_se.ma_dvi == "750")
                    {
                        dt_Excel_ttin.Rows[0][8] = "Cước phát sinh từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else
                    {
                        dt_Excel_ttin.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    }
                    dt_Excel_ttin.Rows[0][9] = dt_cty.Rows[0]["ten_tat"].ToString();
                }
                catch { }
                if (If_se.ma_dvi == "802" || If_se.ma_dvi == "803")
                {
                    try
                    {
                        dt_Excel_ttin.Rows[0]["dien_thoai"] = dt_cty.Rows[0]["dien_thoai"].ToString();
                    }
                    catch { }
                }

                // Commits the header row so it is in the unchanged state before being added to the
                // DataSet.
                dt_Excel_ttin.AcceptChanges();
                ds_Excel.Tables.Add(dt_Excel_ttin);

                // The template name comes from `PBP_KIEU_BC` for "DT_KH_CT". It falls back to
                // "cong_no" when the lookup throws or returns no row.
                string spF_mau = "cong_no";
                try
                {
                    object bh_fname = "DT_KH_CT";
                    DataTable dt_fname = dbsql.Fdt_LKE(bh_fname, "PBP_KIEU_BC");

                    spF_mau = dt_fname.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                try
                {
                    // A non-zero layout index is appended: index 2 turns a name `X` into `X_2`.
                    // Index 0 uses the base name.
                    string ngay_c_T = dr_mau.SelectedIndex.ToString();
                    if (ngay_c_T != "0")
                    {
                        spF_mau = spF_mau + "_" + ngay_c_T;

                    }
                }
                catch { }

                // `pass` is passed by reference to the export call, which may set it.
                string pass = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        // Signature placement is parsed from three session strings in order. If
                        // one fails, the values already parsed are kept and the rest stay 0.
                        float top_goc = 0;
                        float left_goc = 0;
                        float scale = 0;
                        float fw = 0;
                        try
                        {
                            top_goc = float.Parse(If_se.ten_db);
                            left_goc = float.Parse(If_se.ten_dbo);
                            scale = float.Parse(If_se.ip);
                        }
                        catch { }
                        try
                        {
                            // The image name defaults to the session's `ten_sv` and is replaced
                            // for two specific template names. Unit 530 also sets `fw` to 20.
                            string chuky = If_se.ten_sv;
                            if (spF_mau == "DT_KH_CT_231_1") chuky = "az.png";
                            if (spF_mau == "DT_KH_CT_101_1") chuky = "TDT.png";
                            if (If_se.ma_dvi == "530")
                            {
                                fw = 20;
                            }
                            // Unit 520 goes through `InputExcel_goc`, every other unit through
                            // `InputExcelUrl`. Exceptions from either call are swallowed by the
                            // surrounding catch, so no message appears for them.
                            if (If_se.ma_dvi == "520") c_excelmau.InputExcel_goc(ds_Excel, spF_mau + ".xml", "output/", ref pass, chuky, top_goc, left_goc, scale, fw);
                            else c_excelmau.InputExcelUrl(ds_Excel, spF_mau + ".xml", "output/", ref pass, chuky, top_goc, left_goc, scale, fw);
                        }
                        catch (Exception)
                        {
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The report path opens `BC_KT` with the same DataSet and the template name
                    // ending in `.rpt`.
                    BC_KT hDT = new BC_KT(ds_Excel, spF_mau + ".rpt", "");
                    hDT.Show();
                }
            }
            catch (Exception)
            {
                // Shown for any exception that reaches this handler, not only for an empty result:
                // for example parse failures in the rounding steps or an empty customer table on
                // the report path.
                MessageBox.Show("Lỗi: Không có số liệu");
            }

        }

    }
}
