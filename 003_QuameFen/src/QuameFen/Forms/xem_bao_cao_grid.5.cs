/*
 * Builds a customer debt report from a stored-procedure result, either as an exported spreadsheet
 * or as a report window. The report type is chosen by the argument. Filter controls and the
 * session's unit code pick the procedure and its parameters. The detail rows are summed into
 * totals, and for some units they are nudged by one unit per row so that a column total matches a
 * figure derived from revenue. The rows are then renumbered and their dates reformatted. The
 * result is a DataSet with two tables: the detail rows named "BK", and a one-row header named
 * "CH". The header holds customer data, totals and unit-specific captions, and is filled by column
 * position. The DataSet goes either to the c_excelmau exporter with an .xml template or to a BC_KT
 * form with an .rpt template.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : Cthuvien.fnhap
    {
        /// <summary>
        /// With b_kieu equal to "E" the method builds the wide header layout and exports to a
        /// spreadsheet; any other value builds the short layout and opens the report form. Any
        /// exception that escapes the inner handlers ends in the single "no data" message box at
        /// the bottom.
        /// </summary>
        private void cong_no_ecxel(string b_kieu)
        {
            try
            {
                System.Data.DataSet wds1 = new DataSet();
                System.Data.DataTable wdt = new DataTable();
                System.Data.DataTable wdt1 = new DataTable();
                // The session object supplies the unit code, ma_dvi, which drives almost every
                // branch below. It also supplies the unit name and address and the strings parsed
                // as export layout numbers.
                Cthuvien.se.se_nsd wrn = Cthuvien.se.Fse_KTRA();
                // The procedure flags are passed as text: "0"/"1" for the two checkboxes and
                // "K"/"C" for the third.
                string ws1 = "0";
                if (this.chk_tt.Checked) ws1 = "1";
                string ws_tct = "0";
                if (this.chk_khtong.Checked) ws_tct = "1";
                string wlkythuat = "K";
                if (this.chk_tct.Checked) wlkythuat = "C";
                // The debt-type flag defaults to "K" and becomes "C" or "T" only for the two
                // report names tested here.
                string wlcongno = "K";
                if (this.m_ten_bao_cao == "cong_no_ps") wlcongno = "C";
                if(this.m_ten_bao_cao == "cong_no_treo") wlcongno = "T";
                object[] wsql; string werc;

                // Unit 230 sends ten parameters: the area value, the selected partner code and a
                // 0/1 new-customer flag follow the common eight.
                if (wrn.ma_dvi == "230")
                {
                    string wmadt = "";
                    // The partner code is read from the "ma" cell of the selected row only when
                    // the combo shows text; otherwise an empty string is sent.
                    if (this.dr_doitac.Text != "")
                    {
                        wmadt = this.dr_doitac.SelectedRow.Cells["ma"].Text;
                    }
                    int wkmoi = 0;
                    if (this.chk_kh_moi.Checked)
                    {
                        wkmoi = 1;
                    }
                    wsql = new object[] { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text),
                                   this.ma_kh.Text, ws1, this.kvuc.Value.ToString(),ws_tct,wlkythuat,wlcongno, wmadt, wkmoi };
                }
                else
                {
                    // All other units send eight parameters, with an empty string in the area
                    // slot.
                    wsql = new object[] { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text),
                                   this.ma_kh.Text, ws1, "",ws_tct,wlkythuat,wlcongno  };
                }

                // The procedure name defaults to the generic one, and units 250, 230 and 300 each
                // get their own name. Unit 720 is handled separately below because it also
                // rebuilds its parameter list.
                werc = "CPN_BC_CONG_NO_CTIET";
                if (wrn.ma_dvi == "250") werc = "CPN_BC_CONG_NO_CTIET_250";
                if (wrn.ma_dvi == "230") werc = "VTAI_BC_CONG_NO_CTIET_PHONG_04_01_2019";
                if (wrn.ma_dvi == "300") werc = "CPN_BC_CONG_NO_CTIET_300";
                // For unit 720 the template value from dr_mau is appended as a ninth parameter,
                // with the area value in the fifth slot. Template "2" or "3" selects the _qt
                // procedure, and any other value selects the plain 720 procedure.
                if (wrn.ma_dvi == "720") {
                    string wr2 = this.dr_mau.Value.ToString();
                    if (wr2 == "2" || wr2 == "3")
                    {
                        wsql = new object[] { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text),
                                   this.ma_kh.Text, ws1, this.kvuc.Value.ToString(),ws_tct,wlkythuat,wlcongno, wr2 };
                        werc = "CPN_BC_CONG_NO_CTIET_720_qt";

                        wdt = dbsql.Fdt_LKE(wsql, werc); 
                    }
                    else
                    {
                        wsql = new object[] { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text),
                                   this.ma_kh.Text, ws1, this.kvuc.Value.ToString(),ws_tct,wlkythuat,wlcongno, wr2 };
                        werc = "CPN_BC_CONG_NO_CTIET_720";

                        wdt = dbsql.Fdt_LKE(wsql, werc);
                    }
                }
                else
                {
                    // Every unit other than 720 runs the procedure chosen above with the parameter
                    // array built earlier.
                    wdt = dbsql.Fdt_LKE(wsql, werc);
                }

                string wngay;
                // All totals start at zero and are then overwritten from column sums, so a missing
                // or empty result yields zeros only if Fn_TIM_TONG returns zero.
                double wkluong, wgia_goc, wgia_chinh, wgia_hx, wgia_cong, wgia_so, wgia_vat, wvat, wphi, wdthu, wgia_ppnl, wgia_ppnl_tnhan, wgia_ppnl_qte, wgia_goc_tt, wtong_cc_pp;
                double wgia_g_qt, wp_phi_qt, wvat_qt, wdthu_qt, wtong_phi_qt, wtong_phi_qd, wblpp, wtong_phi_bc, wdt_bl, wtong_dt_cc_bs, wtong_ppnl, wtong_ppnl_bc, wck_vat, wcod;
                wngay = "";
                wkluong = 0; wgia_goc = 0; wgia_chinh = 0; wgia_hx = 0; wgia_cong = 0; wgia_so = 0; wgia_vat = 0; wvat = 0; wphi = 0; wdthu = 0; wgia_ppnl = 0;
                wgia_ppnl_tnhan = 0; wgia_ppnl_qte = 0; wgia_goc_tt = 0; wtong_cc_pp = 0;
                wgia_g_qt = 0; wp_phi_qt = 0; wvat_qt = 0; wdthu_qt = 0;
                wtong_phi_qt = 0; wtong_phi_qd = 0; wblpp = 0; wtong_phi_bc = 0;
                wdt_bl = 0; wtong_dt_cc_bs = 0; wtong_ppnl = 0; wtong_ppnl_bc = 0; wck_vat = 0; wcod = 0;

                // Each total is the sum of one named column of the detail table. These sums are
                // taken before any per-row adjustment below, so the header figures reflect the
                // unadjusted rows.
                wkluong = bang.Fn_TIM_TONG(wdt, "kluong");
                wgia_goc = bang.Fn_TIM_TONG(wdt, "cuoc_chinh");
                wgia_goc_tt = bang.Fn_TIM_TONG(wdt, "cuoc_chinh_tt");
                wgia_hx = bang.Fn_TIM_TONG(wdt, "cuoc_hx");
                wgia_chinh = bang.Fn_TIM_TONG(wdt, "phu_phi");
                wgia_cong = bang.Fn_TIM_TONG(wdt, "tong");
                wgia_ppnl = bang.Fn_TIM_TONG(wdt, "ppnl");
                wvat = bang.Fn_TIM_TONG(wdt, "vat");
                // The fee total alone is rounded to a whole number, because it is compared below
                // with the whole-number target for units 530–532.
                wphi = Math.Round(bang.Fn_TIM_TONG(wdt, "phi"));
                wdthu = bang.Fn_TIM_TONG(wdt, "dthu");

                wgia_ppnl_tnhan = bang.Fn_TIM_TONG(wdt, "ppnl_tn");
                wgia_ppnl_qte = bang.Fn_TIM_TONG(wdt, "ppnl_qt");

                // wgia_goc holds the cuoc_chinh sum and wgia_chinh the phu_phi sum. wgia_so adds
                // ppnl to both, and wtong_cc_pp leaves ppnl out.
                wgia_so = wgia_goc + wgia_ppnl + wgia_chinh;
                wtong_cc_pp = wgia_goc + wgia_chinh;
                wgia_g_qt = bang.Fn_TIM_TONG(wdt, "tong_cuoc_qt");
                wp_phi_qt = bang.Fn_TIM_TONG(wdt, "p_phi_qt");
                wvat_qt = bang.Fn_TIM_TONG(wdt, "vat_qt");
                wdthu_qt = bang.Fn_TIM_TONG(wdt, "dthu_qt");

                wtong_phi_qt = bang.Fn_TIM_TONG(wdt, "tong_phi_qt");
                wtong_phi_qd = bang.Fn_TIM_TONG(wdt, "tong_phi_qd");
                wcod = bang.Fn_TIM_TONG(wdt, "cod");
                // The extra amount is 10% of tong_phi_qd, rounded to a whole number. For example,
                // 50000 gives 5000, so wtong_phi_bc becomes 55000.
                wblpp = Math.Round(wtong_phi_qd * 0.1, 0);
                wtong_phi_bc = wtong_phi_qd + wblpp;
                wtong_dt_cc_bs = bang.Fn_TIM_TONG(wdt, "cc_bs");
                wck_vat = bang.Fn_TIM_TONG(wdt, "ck_vat");

                // Unit 100 takes VAT as the rounded sum of the row vat column instead of deriving
                // it from revenue.
                if (wrn.ma_dvi == "100")
                {
                    wgia_vat = Math.Round(wvat);
                }
                else
                {
                    // For other units, VAT is derived as one eleventh of revenue, which is the tax
                    // share of an amount that already includes 10%. Midpoints round away from
                    // zero. For example, dthu 110000 gives 10000, and wtong_ppnl then becomes
                    // 100000.
                    wgia_vat = Math.Round((wdthu / 11), 0, MidpointRounding.AwayFromZero);
                }
                // The revenue total is kept in wdt_bl before unit 750/751 code further down
                // reassigns wdthu.
                wdt_bl = wdthu;
                // wtong_ppnl is the pre-tax part of revenue, which is the target that the
                // adjustments below reconcile against.
                wtong_ppnl = wdthu - wgia_vat;

                // For unit 689, the tong and cuoc_chinh cells of the first N rows are shifted by
                // one each, where N is the whole-number gap between the tong total and the target.
                // The shift happens only when N is smaller than the row count, so no row gets more
                // than one unit.
                if (wrn.ma_dvi == "689")
                {
                    // For example, a target of 100000 with a tong total of 99997 gives N = 3. Rows
                    // 0, 1 and 2 each gain 1 in tong and cuoc_chinh, and their tong cells then sum
                    // to the target.
                    if (wgia_cong < wtong_ppnl)
                    {
                        int wso_cl = int.Parse((wtong_ppnl - Math.Round(wgia_cong)).ToString());
                        if (wso_cl < wdt.Rows.Count)
                        {
                            for (int i = 0; i < wso_cl; i++)
                            {
                                if (i < wdt.Rows.Count)
                                {
                                    wdt.Rows[i]["tong"] = int.Parse(wdt.Rows[i]["tong"].ToString()) + 1;
                                    wdt.Rows[i]["cuoc_chinh"] = int.Parse(wdt.Rows[i]["cuoc_chinh"].ToString()) + 1;
                                }
                                else
                                {
                                    i = wso_cl;
                                }
                            }
                        }
                    }
                    // This is the opposite case: when the tong total exceeds the target, each of
                    // the first N rows loses one unit. The cell values are rounded before the
                    // subtraction.
                    if (wgia_cong > wtong_ppnl)
                    {
                        int wso_cl = int.Parse((Math.Round(wgia_cong) - wtong_ppnl).ToString());
                        if (wso_cl < wdt.Rows.Count)
                        {
                            for (int i = 0; i < wso_cl; i++)
                            {
                                if (i < wdt.Rows.Count)
                                {
                                    wdt.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(wdt.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    wdt.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(wdt.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    i = wso_cl;
                                }
                            }
                        }
                    }

                }
                else if (wrn.ma_dvi == "530" || wrn.ma_dvi == "531" || wrn.ma_dvi == "532")
                {
                    // For units 530–532 the same one-unit spreading is applied to the phi and ppnl
                    // cells. It is driven by the gap between the rounded fee total and the pre-tax
                    // target.
                    if (wphi < wtong_ppnl)
                    {
                        int wso_cl_phi = int.Parse((wtong_ppnl - wphi).ToString());
                        if (wso_cl_phi < wdt.Rows.Count)
                        {
                            for (int i = 0; i < wso_cl_phi; i++)
                            {
                                if (i < wdt.Rows.Count)
                                {
                                    wdt.Rows[i]["phi"] = int.Parse(wdt.Rows[i]["phi"].ToString()) + 1;
                                    wdt.Rows[i]["ppnl"] = int.Parse(wdt.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = wso_cl_phi;
                                }
                            }

                        }
                    }
                    // When the fee total is above the target, phi and ppnl each drop by one in the
                    // first N rows.
                    if (wphi > wtong_ppnl)
                    {
                        int wso_cl_phi = int.Parse((wphi - wtong_ppnl).ToString());
                        if (wso_cl_phi < wdt.Rows.Count)
                        {
                            for (int i = 0; i < wso_cl_phi; i++)
                            {
                                if (i < wdt.Rows.Count)
                                {
                                    wdt.Rows[i]["phi"] = int.Parse(wdt.Rows[i]["phi"].ToString()) - 1;
                                    wdt.Rows[i]["ppnl"] = int.Parse(wdt.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = wso_cl_phi;
                                }
                            }
                        }
                    }
                }
                else if (wrn.ma_dvi == "141")
                {
                    // For unit 141 the row vat cells are moved toward the derived VAT total, and
                    // ppnl moves by the opposite unit. Each adjusted row therefore keeps the same
                    // vat plus ppnl.
                    if (wvat < wgia_vat)
                    {
                        int wso_cl_vat = int.Parse((wgia_vat - wvat).ToString());
                        if (wso_cl_vat < wdt.Rows.Count)
                        {
                            for (int i = 0; i < wso_cl_vat; i++)
                            {
                                if (i < wdt.Rows.Count)
                                {
                                    wdt.Rows[i]["vat"] = int.Parse(wdt.Rows[i]["vat"].ToString()) + 1;
                                    wdt.Rows[i]["ppnl"] = int.Parse(wdt.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = wso_cl_vat;
                                }
                            }

                        }
                    }
                    // When the summed VAT exceeds the derived figure, one unit moves from vat to
                    // ppnl in each of the first N rows.
                    if (wvat > wgia_vat)
                    {
                        int wso_cl_vat = int.Parse((wvat - wgia_vat).ToString());
                        if (wso_cl_vat < wdt.Rows.Count)
                        {
                            for (int i = 0; i < wso_cl_vat; i++)
                            {
                                if (i < wdt.Rows.Count)
                                {
                                    wdt.Rows[i]["vat"] = int.Parse(wdt.Rows[i]["vat"].ToString()) - 1;
                                    wdt.Rows[i]["ppnl"] = int.Parse(wdt.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = wso_cl_vat;
                                }
                            }
                        }
                    }
                }

                // cc_ppnl is the one total summed after the adjustments above.
                wtong_ppnl_bc = bang.Fn_TIM_TONG(wdt, "cc_ppnl");

                // Only rows with a non-empty so_hieu receive a running number. For example, rows
                // with so_hieu "A", "" and "B" get stt 1, their existing stt, and 2.
                int kstt = 0;
                for (int i = 0; i < wdt.Rows.Count; i++)
                {
                    if (wdt.Rows[i]["so_hieu"].ToString() == "")
                    {
                        // Rows without so_hieu are left with the stt value the procedure returned.
                        wdt.Rows[i]["stt"] = wdt.Rows[i]["stt"];
                    }
                    else
                    {
                        wdt.Rows[i]["stt"] = kstt + 1;
                        kstt = kstt + 1;
                    }
                    wngay = wdt.Rows[i]["ngay_ht"].ToString();
                    // ngay_ht is expected as yyyyMMdd and is rewritten as dd/MM/yyyy; for example,
                    // "20190315" becomes "15/03/2019". A value shorter than eight characters
                    // throws here and ends in the no-data message.
                    wdt.Rows[i]["ngay_ht"] = wngay.Substring(6, 2) + "/" + wngay.Substring(4, 2) + "/" + wngay.Substring(0, 4);
                }

                // The renumbered detail rows enter the DataSet as a copy named "BK", next to the
                // header table "CH" added later.
                wdt1 = wdt.Copy();
                wdt1.TableName = "BK";
                wds1.Tables.Add(wdt1);
                object[] object_makh = new object[] {
                    this.ma_kh.Text
                };

                DataTable dt_ma_kh = new DataTable();
                DataTable dt_bc = new DataTable();

                try
                {
                    // Customer details come from the customer-code procedure. Several blocks below
                    // read its first row and depend on a row being returned.
                    dt_ma_kh = dbsql.Fdt_LKE(object_makh, "CPN_MA_KH_CT");
                    // The header table's columns are filled by position, so the index noted on
                    // each column must stay in step with the Rows[0][n] assignments below.
                    dt_bc.TableName = "CH";
                    dt_bc.Columns.Add("ngay_d", typeof(string));//0
                    dt_bc.Columns.Add("ngay_c", typeof(string));//1
                    dt_bc.Columns.Add("ma_kh", typeof(string));//2
                    dt_bc.Columns.Add("ten_kh", typeof(string));//3
                    dt_bc.Columns.Add("dchi", typeof(string));//4
                    dt_bc.Columns.Add("ngay_bc", typeof(string));//5
                    dt_bc.Columns.Add("ten_cty", typeof(string));//6
                    dt_bc.Columns.Add("dchi_cty", typeof(string));//7
                    dt_bc.Columns.Add("ngaybc", typeof(string));//8
                    dt_bc.Columns.Add("ten_tat", typeof(string));//9

                }
                catch (Exception)
                {

                }
                // The spreadsheet layout adds totals and text fields at positions 10–47.
                if (b_kieu == "E")
                {
                    dt_bc.Columns.Add("kluong", typeof(string));//10
                    dt_bc.Columns.Add("cuoc_chinh", typeof(string));//11
                    dt_bc.Columns.Add("phu_phi", typeof(string));//12
                    dt_bc.Columns.Add("tong", typeof(string));//13
                    dt_bc.Columns.Add("ppnl", typeof(string));//14
                    dt_bc.Columns.Add("vat", typeof(string));//15
                    dt_bc.Columns.Add("dthu", typeof(string));//16
                    dt_bc.Columns.Add("mst", typeof(string));//17
                    dt_bc.Columns.Add("tong_phi", typeof(string));//18
                    dt_bc.Columns.Add("so_dt", typeof(string));//19
                    dt_bc.Columns.Add("tong_cc_pp", typeof(string));//20
                    dt_bc.Columns.Add("ppnl_tn", typeof(string));//21
                    dt_bc.Columns.Add("ppnl_qt", typeof(string));//22
                    dt_bc.Columns.Add("cuoc_chinh_tt", typeof(string));//23
                    dt_bc.Columns.Add("cuoc_hx", typeof(string));//24
                    dt_bc.Columns.Add("dthu_chu", typeof(string));//25
                    dt_bc.Columns.Add("tong_cuoc_qt", typeof(string));//26
                    dt_bc.Columns.Add("p_phi_qt", typeof(string));//27
                    dt_bc.Columns.Add("vat_qt", typeof(string));//28
                    dt_bc.Columns.Add("dthu_qt", typeof(string));//29
                    dt_bc.Columns.Add("tong_phi_qt", typeof(string));//30
                    dt_bc.Columns.Add("tong_phi_qd", typeof(string));//31
                    dt_bc.Columns.Add("tong_vat_xl", typeof(string));//32
                    dt_bc.Columns.Add("tong_dt_xl", typeof(string));//33
                    dt_bc.Columns.Add("tong_cc_bs", typeof(string));//34
                    dt_bc.Columns.Add("dt_lam_tron", typeof(string));//35
                    dt_bc.Columns.Add("phi_lam_tron", typeof(string));//36
                    dt_bc.Columns.Add("vat_lam_tron", typeof(string));//37
                    dt_bc.Columns.Add("dt_lam_tron_chu", typeof(string));//38
                    dt_bc.Columns.Add("tong_cc_ppnl", typeof(string));//39
                    dt_bc.Columns.Add("lien_he", typeof(string));//40
                    dt_bc.Columns.Add("cod", typeof(string));//41
                    dt_bc.Columns.Add("phi", typeof(string));//42
                    dt_bc.Columns.Add("dchi_lh", typeof(string));//43
                    dt_bc.Columns.Add("tong_dt_cod", typeof(string));//44
                    dt_bc.Columns.Add("tong_dt_cod_chu", typeof(string));//45
                    dt_bc.Columns.Add("tong_sl", typeof(string));//46
                    dt_bc.Columns.Add("dthu_chu_hbb", typeof(string));//47
                    // Only units 802 and 803 get a phone column at position 48. It is the only
                    // column named dien_thoai, and it is filled near the end.
                    if (wrn.ma_dvi == "802" || wrn.ma_dvi == "803")
                    {
                        dt_bc.Columns.Add("dien_thoai", typeof(string));//48
                    }
                }
                else
                {
                    // The report layout has only six extra columns, so mst and the other fields
                    // sit at different positions here than in the spreadsheet layout.
                    dt_bc.Columns.Add("mst", typeof(string));//10
                    dt_bc.Columns.Add("so_dt", typeof(string));//11
                    dt_bc.Columns.Add("lien_he", typeof(string));//12
                    dt_bc.Columns.Add("tong_vat_xl", typeof(string));//13
                    dt_bc.Columns.Add("tong_dt_xl", typeof(string));//14
                    dt_bc.Columns.Add("dthu_chu", typeof(string));//15
                }

                // Exactly one empty header row is added, and every value below goes into row 0.
                dt_bc.Rows.Add();
                if (b_kieu == "E")
                {
                    try
                    {
                        try
                        {
                            // For unit 751, field 47 holds chuyen.Fs_SO_CHU of the pre-tax total
                            // plus 10%. For example, 100000 gives 110000. Other units pass the
                            // revenue total.
                            if (wrn.ma_dvi == "751")
                            {
                                double wtong_chua_vat = 0;
                                double w751_vat = 0;

                                wtong_chua_vat = bang.Fn_TIM_TONG(wdt, "tong_chua_vat");
                                w751_vat = wtong_chua_vat + (wtong_chua_vat * 0.1);
                                dt_bc.Rows[0][47] = chuyen.Fs_SO_CHU("VND", w751_vat.ToString(), "đồng");
                            }
                            else
                            {
                                dt_bc.Rows[0][47] = chuyen.Fs_SO_CHU("VND", wdthu.ToString(), "đồng");
                            }
                        }
                        catch 
                        { 
                        }
                        // Field 46 counts every detail row, including rows left without a running
                        // number.
                        dt_bc.Rows[0][46] = wdt.Rows.Count;
                        dt_bc.Rows[0][10] = chuyen.SO_CSO(wkluong, 1);
                        dt_bc.Rows[0][11] = chuyen.SO_CSO(wgia_goc, 1);
                        dt_bc.Rows[0][12] = chuyen.SO_CSO(wgia_chinh, 1);
                        dt_bc.Rows[0][13] = chuyen.SO_CSO(wgia_cong, 1);
                        dt_bc.Rows[0][14] = chuyen.SO_CSO(wgia_ppnl, 1);
                        dt_bc.Rows[0][15] = chuyen.SO_CSO(wvat, 1);

                        // For unit 710 the tong and vat fields are recomputed from revenue as a
                        // 10%-inclusive split, replacing the values just written. For example,
                        // 110000 splits into 100000 and 10000.
                        if (wrn.ma_dvi == "710")
                        {
                            wgia_cong = Math.Round(wdthu / 1.1, 0);
                            wvat = wdthu - wgia_cong;
                            dt_bc.Rows[0][15] = chuyen.SO_CSO(wvat, 1);
                            dt_bc.Rows[0][13] = chuyen.SO_CSO(wgia_cong, 1);
                        };
                        dt_bc.Rows[0][16] = chuyen.SO_CSO(wdthu, 1);
                    }
                    catch (Exception error1)
                    {

                    }

                    // Each try block below fills its group independently. If the customer row is
                    // missing, the rest of that group stays empty while later groups still run.
                    try
                    {
                        dt_bc.Rows[0][17] = dt_ma_kh.Rows[0]["mst"].ToString();
                        dt_bc.Rows[0][18] = chuyen.SO_CSO(wgia_so, 1);

                        dt_bc.Rows[0][19] = dt_ma_kh.Rows[0]["so_dt"].ToString();
                        dt_bc.Rows[0][20] = chuyen.SO_CSO(wtong_cc_pp, 1);

                        dt_bc.Rows[0][21] = chuyen.SO_CSO(wgia_ppnl_tnhan, 1);
                        dt_bc.Rows[0][22] = chuyen.SO_CSO(wgia_ppnl_qte, 1);
                        dt_bc.Rows[0][23] = chuyen.SO_CSO(wgia_goc_tt, 1);
                        dt_bc.Rows[0][24] = chuyen.SO_CSO(wgia_hx, 1);
                        // For units 750 and 751, the revenue figure itself is changed. The new
                        // wdthu is used for field 25 and again for fields 44 and 45 further down.
                        if (wrn.ma_dvi == "750" || wrn.ma_dvi == "751")
                        {
                            if(this.ma_kh.Text == "VTC")
                            {
                                double w750_vat_tong = 0;
                                double w750_vat_thue = 0;
                                double w750_doanhthu = 0;
                                double w750_doanhthu_hbb = 0;
                                // For the one customer code tested here, 5% of the base is taken
                                // out of revenue. The base is revenue divided by 1.1 and then by
                                // 1.2. For example, 132000 gives 120000, then 100000, a deduction
                                // of 5000, and a result of 127000.
                                w750_vat_tong = wdthu / 1.1;
                                w750_doanhthu = w750_vat_tong / 1.2;
                                w750_vat_thue = w750_doanhthu * 0.05;
                                w750_doanhthu_hbb = wdthu - w750_vat_thue;
                                wdthu = w750_doanhthu_hbb;
                                dt_bc.Rows[0][25] = chuyen.Fs_SO_CHU("VND", wdthu.ToString(), "đồng");
                            }
                            else
                            {
                                // For other customers of these units, ck_vat is removed from the
                                // pre-tax amount and 10% is added back. For example, 110000 with
                                // ck_vat 1000 gives 99000, then 108900.
                                wdthu = wdthu / 1.1 - wck_vat;
                                wdthu = wdthu * 1.1;
                                dt_bc.Rows[0][25] = chuyen.Fs_SO_CHU("VND", wdthu.ToString(), "đồng");
                            }
                        }
                        else if (wrn.ma_dvi == "840" || wrn.ma_dvi == "841" || wrn.ma_dvi == "842")
                        {
                            // Units 840–842 use the detail tong sum plus 10% for field 25. For
                            // example, 100000 gives 110000.
                            double wgtri = 0;
                            double wthue_tmu = 0;
                            double wgtib_tmu = 0;
                            wgtri = bang.Fn_TIM_TONG(wdt, "tong");
                            wthue_tmu = wgtri * 0.1;
                            wgtib_tmu = wgtri + wthue_tmu;
                            dt_bc.Rows[0][25] = chuyen.Fs_SO_CHU("VND", wgtib_tmu.ToString(), "đồng");
                        }
                        else
                        {
                            dt_bc.Rows[0][25] = chuyen.Fs_SO_CHU("VND", wdthu.ToString(), "đồng");
                        }
                    }
                    catch { }
                    try
                    {                        
                        
                        // The amounts in this group are formatted with 2 as the second SO_CSO
                        // argument, while the converted totals use 1.
                        dt_bc.Rows[0][26] = chuyen.SO_CSO(wgia_g_qt, 2);
                        dt_bc.Rows[0][27] = chuyen.SO_CSO(wp_phi_qt, 2);
                        dt_bc.Rows[0][28] = chuyen.SO_CSO(wvat_qt, 2);
                        dt_bc.Rows[0][29] = chuyen.SO_CSO(wdthu_qt, 2);
                        dt_bc.Rows[0][30] = chuyen.SO_CSO(wtong_phi_qt, 2);
                        dt_bc.Rows[0][31] = chuyen.SO_CSO(wtong_phi_qd, 1);
                        dt_bc.Rows[0][32] = chuyen.SO_CSO(wblpp, 1);
                        dt_bc.Rows[0][33] = chuyen.SO_CSO(wtong_phi_bc, 1);
                        dt_bc.Rows[0][34] = chuyen.SO_CSO(wtong_dt_cc_bs, 1);
                        // Field 35 uses the revenue captured before the 750/751 reassignment.
                        dt_bc.Rows[0][35] = chuyen.SO_CSO(wdt_bl, 1);

                        // For units 750 and 751, field 38 is the captured revenue minus the ck_vat
                        // total. Other units use the captured revenue unchanged.
                        if (wrn.ma_dvi == "750" || wrn.ma_dvi == "751")
                        {
                            double wdthu_vt = 0;
                            wdthu_vt = wdt_bl - wck_vat ;
                            dt_bc.Rows[0][38] = chuyen.Fs_SO_CHU("VND", wdthu_vt.ToString(), "đồng");
                        }
                        else
                        {
                            dt_bc.Rows[0][38] = chuyen.Fs_SO_CHU("VND", wdt_bl.ToString(), "đồng");
                        }
                        
                        // Fields 36 and 37 hold the pre-tax target and the derived VAT.
                        dt_bc.Rows[0][36] = chuyen.SO_CSO(wtong_ppnl, 1);
                        dt_bc.Rows[0][37] = chuyen.SO_CSO(wgia_vat, 1);
                        
                        if (wrn.ma_dvi == "680" || wrn.ma_dvi == "682" || wrn.ma_dvi == "170")
                        {
                            wdt_bl = wgia_cong + Math.Round(wgia_cong * 0.1);
                        }

                        dt_bc.Rows[0][39] = chuyen.SO_CSO(wtong_ppnl_bc, 1);

                        // Fields 41 and 42 receive the COD and fee totals as numbers, which the
                        // string columns store as text.
                        dt_bc.Rows[0][40] = dt_ma_kh.Rows[0]["lien_he"].ToString();
                        dt_bc.Rows[0][41] = wcod;
                        dt_bc.Rows[0][42] = wphi;
                    }
                    catch { }
                    try
                    {
                        dt_bc.Rows[0][43] = dt_ma_kh.Rows[0]["dchi_lh"].ToString();
                        // Fields 44 and 45 hold revenue minus COD. For units 750/751, that revenue
                        // is the figure reassigned above.
                        dt_bc.Rows[0][44] = chuyen.SO_CSO(wdthu - wcod, 1);
                        dt_bc.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (wdthu - wcod).ToString(), "đồng");
                    }
                    catch { }
                }
                else
                {
                    // The report layout writes customer fields outside any inner try. A missing
                    // customer row therefore ends in the no-data message for this report type.
                    dt_bc.Rows[0][10] = dt_ma_kh.Rows[0]["mst"].ToString();
                    dt_bc.Rows[0][11] = dt_ma_kh.Rows[0]["so_dt"].ToString();
                    dt_bc.Rows[0][12] = dt_ma_kh.Rows[0]["lien_he"].ToString();
                    dt_bc.Rows[0][13] = chuyen.SO_CSO(wblpp, 1);
                    dt_bc.Rows[0][14] = chuyen.SO_CSO(wtong_phi_bc, 1);
                    dt_bc.Rows[0][15] = chuyen.Fs_SO_CHU("VND", wdthu.ToString(), "đồng");
                }

                // The raw period and customer code are written first; some units overwrite field 0
                // below with a caption, so this order matters.
                dt_bc.Rows[0][0] = this.ngay_d.Text;
                dt_bc.Rows[0][1] = this.ngay_c.Text;
                dt_bc.Rows[0][2] = this.ma_kh.Text;
                try
                {
                    // Units 740/741 and 760/761 prefix the customer fields with caption text. They
                    // address mst by name because its position differs between layouts.
                    if (wrn.ma_dvi == "740" || wrn.ma_dvi == "741")
                    {
                        dt_bc.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt_ma_kh.Rows[0]["ten"].ToString();
                        dt_bc.Rows[0][4] = "Địa chỉ (Address): " + dt_ma_kh.Rows[0]["dchi"].ToString();
                        dt_bc.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt_ma_kh.Rows[0]["mst"].ToString();
                        dt_bc.Rows[0]["ngay_d"] = "Cước phí từ ngày " + this.ngay_d.Text + " đến ngày " + this.ngay_c.Text;
                    }
                    else if (wrn.ma_dvi == "760" || wrn.ma_dvi == "761")
                    {
                        dt_bc.Rows[0][3] = "Kính gửi:" + dt_ma_kh.Rows[0]["ten"].ToString();
                        dt_bc.Rows[0][4] = "Địa chỉ:" + dt_ma_kh.Rows[0]["dchi"].ToString();
                        dt_bc.Rows[0]["mst"] = "MST:" + dt_ma_kh.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        dt_bc.Rows[0][3] = dt_ma_kh.Rows[0]["ten"].ToString();
                        dt_bc.Rows[0][4] = dt_ma_kh.Rows[0]["dchi"].ToString();
                    }
                    // Units 170/171, 180–182 and 760/761 replace the raw start date in field 0
                    // with a sentence covering the whole period.
                    if (wrn.ma_dvi == "170" || wrn.ma_dvi == "171")
                    {
                        dt_bc.Rows[0]["ngay_d"] = "Cước phí từ ngày " + this.ngay_d.Text + " đến ngày " + this.ngay_c.Text;
                    }
                    if (wrn.ma_dvi == "180" || wrn.ma_dvi == "181" || wrn.ma_dvi == "182")
                    {
                        dt_bc.Rows[0]["ngay_d"] = "Từ ngày " + this.ngay_d.Text + " đến ngày " + this.ngay_c.Text;
                    }
                    if (wrn.ma_dvi == "760" || wrn.ma_dvi == "761")
                    {
                        dt_bc.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + this.ngay_d.Text + " - " + this.ngay_c.Text;
                    }
                    // The report date is today as dd/MM/yyyy. It is skipped when the customer
                    // lookup above threw first.
                    dt_bc.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                if (wrn.ma_dvi == "320")
                {
                    // Unit 320 writes the date as a spelled sentence instead.
                    dt_bc.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                if (wrn.ma_dvi == "802")
                {
                    try
                    {
                        // For unit 802, the report date is taken from the end-date text, read at
                        // fixed dd/MM/yyyy positions. For example, "15/03/2019" yields the parts
                        // 15, 03 and 2019.
                        string wngay_bc = this.ngay_c.Text.ToString();
                        dt_bc.Rows[0]["ngay_bc"] = "ngày " + wngay_bc.Substring(0, 2).ToString() + " tháng " + wngay_bc.Substring(3, 2).ToString() + " năm " + wngay_bc.Substring(6, 4).ToString();
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // Fields 6 and 7 come from the session's unit data. Field 8 holds the period
                    // caption, and field 9 holds the customer's short name.
                    dt_bc.Rows[0][6] = wrn.ten_dvi;
                    dt_bc.Rows[0][7] = wrn.dchi_dvi;
                    if (wrn.ma_dvi == "750")
                    {
                        dt_bc.Rows[0][8] = "Cước phát sinh từ ngày " + this.ngay_d.Text + " đến ngày " + this.ngay_c.Text;
                    }
                    else
                    {
                        dt_bc.Rows[0][8] = "Từ " + this.ngay_d.Text + " đến " + this.ngay_c.Text;
                    }
                    dt_bc.Rows[0][9] = dt_ma_kh.Rows[0]["ten_tat"].ToString();
                }
                catch { }
                if (wrn.ma_dvi == "802" || wrn.ma_dvi == "803")
                {
                    try
                    {
                        // This throws for the report layout, which has no dien_thoai column, and
                        // the empty catch absorbs it.
                        dt_bc.Rows[0]["dien_thoai"] = dt_ma_kh.Rows[0]["dien_thoai"].ToString();
                    }
                    catch
                    {

                    }
                }
                // The header row is marked unchanged before the table joins the DataSet.
                dt_bc.AcceptChanges();
                wds1.Tables.Add(dt_bc);

                // The template name defaults to "cong_no" and is replaced by ten_bc from the
                // report-type lookup when that lookup returns a row.
                string fname = "cong_no";
                try
                {
                    DataTable dt_kieubc = Cthuvien.dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    fname = dt_kieubc.Rows[0]["ten_bc"].ToString();
                }
                catch
                {

                }
                try
                {
                    // A non-zero template index is appended to the name. For example, index 1
                    // turns "DT_KH_CT_231" into "DT_KH_CT_231_1".
                    string wloai = this.dr_mau.SelectedIndex.ToString();
                    if (wloai != "0")
                    {
                        fname = fname + "_" + wloai;
                    }
                }
                catch { }
                string wurl = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        // The four layout numbers default to 0. They are parsed in order from
                        // three session strings, and parsing stops at the first failure, keeping
                        // any values already parsed.
                        float w_yscroll = 0;
                        float w_xscroll = 0;
                        float w_yoft = 0;
                        float w_xoft = 0;
                        try
                        {
                            w_yscroll = float.Parse(wrn.ten_db);
                            w_xscroll = float.Parse(wrn.ten_dbo);
                            w_yoft = float.Parse(wrn.ip);
                        }
                        catch
                        {

                        }
                        try
                        {
                            // The image argument defaults to the session's ten_sv. Two specific
                            // template names swap it for a fixed .png file name.
                            string ws = wrn.ten_sv;
                            if (fname == "DT_KH_CT_231_1")
                                ws = "az.png";
                            if (fname == "DT_KH_CT_101_1")
                                ws = "TDT.png";
                            // Unit 530 gets a fixed x offset of 20.
                            if (wrn.ma_dvi == "530")
                            {
                                w_xoft = 20;
                            }
                            // Unit 520 uses InputExcel_goc and every other unit uses
                            // InputExcelUrl. Both receive the .xml template, the "output/" folder
                            // and wurl by reference.
                            if (wrn.ma_dvi == "520")
                                c_excelmau.InputExcel_goc(wds1, fname + ".xml", "output/", ref wurl, ws, w_yscroll, w_xscroll, w_yoft, w_xoft);
                            else
                            c_excelmau.InputExcelUrl(wds1, fname + ".xml", "output/", ref wurl, ws, w_yscroll, w_xscroll, w_yoft, w_xoft);
                        }
                        catch (Exception error1)
                        {

                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                    }
                }
                else
                {

                    // The report type opens the BC_KT form with the .rpt template and the same
                    // two-table DataSet.
                    BC_KT frm = new BC_KT(wds1, fname + ".rpt", "");
                    frm.Show();
                }
            }
            catch (Exception er1)
            {
                // Any failure not handled above, such as an empty procedure result reaching the
                // date reformatting, surfaces only as this fixed message.
                MessageBox.Show("Lỗi: Không có số liệu");

            }
        }
    }
}
