/*
 * Builds a per-customer line-item listing and its one-row summary header, then sends both either
 * to an Excel export or to a BC_KT report window. The single method reads filter values from the
 * form, fetches the rows through Cthuvien.dbsql.Fdt_LKE and sums their money columns with
 * Cthuvien.bang.Fn_TIM_TONG. For some ma_dvi codes it then shifts single units between rows so the
 * line items match totals derived from dthu. The rows go into a DataSet as table "BK" and the
 * header into table "CH". The template name comes from a PBP_KIEU_BC lookup plus the selected
 * dr_mau index, and b_kieu picks Excel ("E") or the report viewer.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu "E" exports to Excel through c_excelmau and adds the wider header column set; any
        /// other value opens BC_KT with the ".rpt" template. Every branch reads the logged-in unit
        /// code my_nsd.ma_dvi to choose the query parameters, the rounding rules, the header labels
        /// and the export call. Any exception not caught by an inner try ends the method at the
        /// outer catch with one fixed message, and then nothing is shown.
        /// </summary>
        private void cong_no(string b_kieu)
        {
            try
            {

                // ds collects the two tables that the export or report reads by name: "BK" for the
                // rows and "CH" for the header.
                DataSet ds = new DataSet();
                DataTable bk_chinh = new DataTable();
                DataTable bk_doi = new DataTable();
                // my_nsd supplies ma_dvi, which drives every unit-specific branch below, and also
                // the unit name, address and export settings used near the end.
                Cthuvien.se.se_nsd my_nsd = Cthuvien.se.Fse_KTRA();

                // The check boxes become the string flags "0"/"1" and "K"/"C" that go to the query
                // in the order built into p below.
                string k_tt = "0";
                if (chk_tt.Checked == true) k_tt = "1";

                string k_tong = "0";
                if (chk_khtong.Checked == true) k_tong = "1";

                string Lkieubc = "K";
                if (chk_tct.Checked == true) Lkieubc = "C";

                // lPS is "C" when m_ten_bao_cao is "cong_no_ps", "T" when it is "cong_no_treo",
                // and "K" for any other report name.
                string lPS = "K";
                if (m_ten_bao_cao == "cong_no_ps") lPS = "C";
                if (m_ten_bao_cao == "cong_no_treo") lPS = "T";

                object[] p;

                // Unit "230" sends ten parameters, the usual eight plus the selected partner code
                // and the new-customer flag; every other unit sends eight, and unit "720" rebuilds
                // p further down.
                if (my_nsd.ma_dvi=="230")
                {
                    string rma_dt = "";
                    // A non-empty dr_doitac text is taken to mean a row is selected; SelectedRow
                    // is read without a null check.
                    if (dr_doitac.Text != "")
                    {
                        rma_dt = this.dr_doitac.SelectedRow.Cells["ma"].Text;
                    }
                    int nmoi = 0;
                    if (chk_kh_moi.Checked == true)
                    {
                        nmoi = 1;
                    }
                    // Dates pass through CNG_SO before they are sent; kvuc.Value.ToString() throws
                    // if no region value is set, and the outer catch then reports it.
                    p = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, k_tt, kvuc.Value.ToString(), k_tong, Lkieubc, lPS,rma_dt,nmoi };
                }
                else
                {
                    p = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, k_tt, kvuc.Value.ToString(), k_tong, Lkieubc, lPS };
                }



                // rpt_name is the name passed to Fdt_LKE together with p, not a report file; the
                // report template name is built separately into m_file_xml_name.
                string rpt_name = "CPN_BC_CONG_NO_CTIET";
                if (my_nsd.ma_dvi == "250") rpt_name = "CPN_BC_CONG_NO_CTIET_250";//bên 250 thì trả thêm ngày gửi nhận
                if (my_nsd.ma_dvi == "230") rpt_name = "VTAI_BC_CONG_NO_CTIET_PHONG_04_01_2019";// bên 230 thì trả thêm tên tư liệu                
                if (my_nsd.ma_dvi == "300") rpt_name = "CPN_BC_CONG_NO_CTIET_300";// bên 300 thì trả mã vùng và luỹ kế dịch vụ từ cks
                // For unit "720" the eight base parameters get the dr_mau value as a ninth. Values
                // "2" and "3" pick the "_720_qt" source and any other value picks "_720", so the p
                // built above is replaced.
                if (my_nsd.ma_dvi == "720")
                {
                    String cusRt = this.dr_mau.Value.ToString();
                    if (cusRt == "2" || cusRt == "3")
                    {
                        p = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, k_tt, kvuc.Value.ToString(), k_tong, Lkieubc, lPS, cusRt };
                        rpt_name = "CPN_BC_CONG_NO_CTIET_720_qt";
                        bk_chinh = Cthuvien.dbsql.Fdt_LKE(p, rpt_name);
                    }
                    else
                    {
                        p = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, k_tt, kvuc.Value.ToString(), k_tong, Lkieubc, lPS, cusRt };
                        rpt_name = "CPN_BC_CONG_NO_CTIET_720";
                        bk_chinh = Cthuvien.dbsql.Fdt_LKE(p, rpt_name);
                    }
                }
                else
                {
                    // Every unit except "720" fetches with the p from the ma_dvi "230" check and
                    // the rpt_name from the lines just above.
                    bk_chinh = Cthuvien.dbsql.Fdt_LKE(p, rpt_name);
                }
                // lấy tổng cả danh sách
                string rngay = ""; double rkluong = 0; double rcuoc_chinh = 0; double rcuoc_chinh_tt = 0; double rcuoc_hx = 0; double rphu_phi = 0; double rtong = 0; double rppnl = 0;
                double rvat = 0; double rphi = 0; double rdthu = 0; double rppnl_qt = 0; double rppnl_tn = 0;
                double rtong_cuoc_qt = 0; double rp_phi_qt = 0; double rvat_xl = 0; double rdthu_xl = 0; double rdthu_nd = 0;
                double rtong_phi_qt = 0; double rtong_phi_qd = 0; double rtong_phi_qd_gt = 0;
                double rvat_nt = 0; double rdthu_nt = 0; double rdthu_dc = 0; double rphi_dc = 0; double rppnl_vtc = 0; double rcod = 0; double rphi_dan = 0; double rcc_bs = 0;
                double rppnl_vtc_h = 0;

                // Each total is a column sum over all fetched rows. phi is rounded with
                // Math.Round's default to-even midpoint rule, and rppnl_vtc is read from the
                // "ck_vat" column.
                rkluong = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "kluong");
                rcuoc_chinh = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cuoc_chinh");
                rcuoc_chinh_tt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cuoc_chinh_tt");
                rcuoc_hx = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cuoc_hx");
                rphu_phi = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "phu_phi");
                rtong = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong");
                rppnl = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "ppnl");

                rvat = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "vat");
                rphi = Math.Round(Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "phi"));
                rdthu = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "dthu");
                rppnl_tn = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "ppnl_tn");
                rppnl_qt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "ppnl_qt");
                // rdthu_nd adds cuoc_chinh, ppnl and phu_phi, and rdthu_nt leaves out ppnl; for
                // example 100000, 5000 and 3000 give 108000 and 103000.
                rdthu_nd = rcuoc_chinh + rppnl + rphu_phi;
                rdthu_nt = rcuoc_chinh + rphu_phi;
                rtong_cuoc_qt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong_cuoc_qt");
                rp_phi_qt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "p_phi_qt");
                rvat_xl = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "vat_qt");
                rdthu_xl = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "dthu_qt");
                rtong_phi_qt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong_phi_qt");
                rtong_phi_qd = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong_phi_qd");
                rcod = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cod");
                // rphi_dan is one tenth of tong_phi_qd rounded to whole units, and rtong_phi_qd_gt
                // adds it back; for example 12340 gives 1234 and 13574.
                rphi_dan = Math.Round((double)(rtong_phi_qd * 0.1), 0);
                rtong_phi_qd_gt = rtong_phi_qd + rphi_dan;
                rcc_bs = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cc_bs");
                rppnl_vtc = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "ck_vat");

                // rvat_nt is the reference tax that the later adjustments compare with. Unit "100"
                // just rounds the summed vat; the others take dthu / 11 rounded away from zero.
                // For example dthu 110000 gives 10000, and dthu 16.5 gives 1.5, which rounds to 2.
                if (my_nsd.ma_dvi == "100")
                {
                    rvat_nt = Math.Round(rvat);
                }
                else
                {
                    rvat_nt = Math.Round((double)(rdthu / 11), 0, MidpointRounding.AwayFromZero);
                }
                // rdthu_dc keeps dthu from before the "750"/"751" adjustments change rdthu.
                // rphi_dc is the amount before tax implied by rvat_nt, for example 110000 - 10000
                // = 100000.
                rdthu_dc = rdthu;
                rphi_dc = rdthu - rvat_nt;

                // Unit "689" moves the row-level tong and cuoc_chinh one unit at a time, one row
                // each, starting from the first row, so that the sum of tong moves to rphi_dc. For
                // example rtong 99998 against rphi_dc 100000 gives docdu 2, so rows 0 and 1 each
                // gain 1. When the gap is not smaller than the row count, no row changes.
                if (my_nsd.ma_dvi == "689")
                {
                    if (rtong < rphi_dc)
                    {
                        // int.Parse needs the difference to print as a whole number, so rphi_dc
                        // must be whole here; otherwise the outer catch ends the method.
                        int docdu = int.Parse((rphi_dc - Math.Round(rtong)).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    // These cells must hold integer text for int.Parse. The
                                    // decreasing branch below parses them as double and rounds
                                    // first, so it also accepts fractional cell values.
                                    bk_chinh.Rows[i]["tong"] = int.Parse(bk_chinh.Rows[i]["tong"].ToString()) + 1;
                                    bk_chinh.Rows[i]["cuoc_chinh"] = int.Parse(bk_chinh.Rows[i]["cuoc_chinh"].ToString()) + 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }
                    // The mirror case takes one unit from tong and cuoc_chinh in each of the first
                    // docdu rows, for example rtong 100003 against 100000 takes 1 from rows 0, 1
                    // and 2.
                    if (rtong > rphi_dc)
                    {

                        int docdu = int.Parse((Math.Round(rtong) - rphi_dc).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(bk_chinh.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    bk_chinh.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(bk_chinh.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    i = docdu;
                                }

                            }
                        }
                    }

                }
                else if (my_nsd.ma_dvi == "530" || my_nsd.ma_dvi == "531" || my_nsd.ma_dvi == "532")
                {
                    //----------bắt đầu làm tròn VAT------------

                    if (rphi < rphi_dc)
                    {
                        // For units "530" to "532" the gap is between the rounded phi sum and
                        // rphi_dc, and phi and ppnl move together by one unit per row in each
                        // direction.
                        int docdu = int.Parse((rphi_dc - rphi).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["phi"] = int.Parse(bk_chinh.Rows[i]["phi"].ToString()) + 1;
                                    bk_chinh.Rows[i]["ppnl"] = int.Parse(bk_chinh.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }
                    if (rphi > rphi_dc)
                    {
                        int docdu = int.Parse((rphi - rphi_dc).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["phi"] = int.Parse(bk_chinh.Rows[i]["phi"].ToString()) - 1;
                                    bk_chinh.Rows[i]["ppnl"] = int.Parse(bk_chinh.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }
                }
                else if (my_nsd.ma_dvi == "170" || my_nsd.ma_dvi == "171")
                {
                    if (rtong < rphi_dc)
                    {
                    }
                    if (rtong > rphi_dc)
                    {
                    }

                }
                else if (my_nsd.ma_dvi == "141")
                {

                    // Unit "141" moves units between vat and ppnl in opposite directions, so each
                    // row's vat plus ppnl stays the same. For example rvat 9998 against rvat_nt
                    // 10000 adds 1 to vat and takes 1 from ppnl in rows 0 and 1.
                    if (rvat < rvat_nt)
                    {
                        int docdu = int.Parse((rvat_nt - rvat).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["vat"] = int.Parse(bk_chinh.Rows[i]["vat"].ToString()) + 1;
                                    bk_chinh.Rows[i]["ppnl"] = int.Parse(bk_chinh.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }
                    if (rvat > rvat_nt)
                    {
                        int docdu = int.Parse((rvat - rvat_nt).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["vat"] = int.Parse(bk_chinh.Rows[i]["vat"].ToString()) - 1;
                                    bk_chinh.Rows[i]["ppnl"] = int.Parse(bk_chinh.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }


                }
                //lam tron vat

                rppnl_vtc_h = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cc_ppnl");

                // Rows with an empty so_hieu keep the stt they already have. Every other row gets
                // a running number that counts only numbered rows, so rows with so_hieu "A", "",
                // "B" get 1, unchanged, 2.
                int stt = 0;
                for (int i = 0; i < bk_chinh.Rows.Count; i++)
                {
                    if (bk_chinh.Rows[i]["so_hieu"].ToString() == "")
                    {
                        bk_chinh.Rows[i]["stt"] = bk_chinh.Rows[i]["stt"];
                    }
                    else
                    {
                        bk_chinh.Rows[i]["stt"] = stt + 1;
                        stt = stt + 1;
                    }
                    // ngay_ht must be at least eight characters in yyyyMMdd form and is rewritten
                    // as dd/MM/yyyy; a shorter value makes Substring throw and ends the method at
                    // the outer catch.
                    rngay = bk_chinh.Rows[i]["ngay_ht"].ToString();
                    bk_chinh.Rows[i]["ngay_ht"] = rngay.Substring(6, 2) + "/" + rngay.Substring(4, 2) + "/" + rngay.Substring(0, 4);
                }
                // The report reads a copy of the rows named "BK", taken after all row adjustments;
                // bk_chinh stays in use for the row count and the later column sums.
                bk_doi = bk_chinh.Copy();
                bk_doi.TableName = "BK";
                ds.Tables.Add(bk_doi);

                // lấy thông tin DN              

                object[] pm = new object[] { ma_kh.Text };
                // bk_chinh_a holds the customer record from "CPN_MA_KH_CT". bk_doi_a is the header
                // "CH", whose first ten columns (0 to 9) are added here only if that lookup does
                // not throw.
                DataTable bk_chinh_a = new DataTable();
                DataTable bk_doi_a = new DataTable();
                try
                {
                    bk_chinh_a = Cthuvien.dbsql.Fdt_LKE(pm, "CPN_MA_KH_CT");
                    bk_doi_a.TableName = "CH";
                    bk_doi_a.Columns.Add("ngay_d", typeof(String));
                    bk_doi_a.Columns.Add("ngay_c", typeof(String));
                    bk_doi_a.Columns.Add("ma_kh", typeof(String));
                    bk_doi_a.Columns.Add("ten_kh", typeof(String));
                    bk_doi_a.Columns.Add("dchi", typeof(String));
                    bk_doi_a.Columns.Add("ngay_bc", typeof(String));
                    bk_doi_a.Columns.Add("ten_cty", typeof(String));
                    bk_doi_a.Columns.Add("dchi_cty", typeof(String));
                    bk_doi_a.Columns.Add("ngaybc", typeof(String));
                    bk_doi_a.Columns.Add("ten_tat", typeof(String));
                }
                catch (Exception)
                {
                }


                // Values further down are written by column position, so the order of these
                // Columns.Add calls decides where each value lands. In the Excel set, positions 10
                // to 47 follow this order, and "dien_thoai" becomes 48 only for units "802" and
                // "803".
                if (b_kieu == "E")
                {
                    bk_doi_a.Columns.Add("kluong", typeof(String));
                    bk_doi_a.Columns.Add("cuoc_chinh", typeof(String));
                    bk_doi_a.Columns.Add("phu_phi", typeof(String));
                    bk_doi_a.Columns.Add("tong", typeof(String));
                    bk_doi_a.Columns.Add("ppnl", typeof(String));
                    bk_doi_a.Columns.Add("vat", typeof(String));
                    bk_doi_a.Columns.Add("dthu", typeof(String));
                    bk_doi_a.Columns.Add("mst", typeof(String));
                    bk_doi_a.Columns.Add("tong_phi", typeof(String));
                    bk_doi_a.Columns.Add("so_dt", typeof(String));

                    bk_doi_a.Columns.Add("tong_cc_pp", typeof(String));

                    bk_doi_a.Columns.Add("ppnl_tn", typeof(String));
                    bk_doi_a.Columns.Add("ppnl_qt", typeof(String));
                    bk_doi_a.Columns.Add("cuoc_chinh_tt", typeof(String));
                    bk_doi_a.Columns.Add("cuoc_hx", typeof(String));
                    bk_doi_a.Columns.Add("dthu_chu", typeof(String));
                    bk_doi_a.Columns.Add("tong_cuoc_qt", typeof(String));
                    bk_doi_a.Columns.Add("p_phi_qt", typeof(String));
                    bk_doi_a.Columns.Add("vat_qt", typeof(String));
                    bk_doi_a.Columns.Add("dthu_qt", typeof(String));
                    bk_doi_a.Columns.Add("tong_phi_qt", typeof(String));
                    bk_doi_a.Columns.Add("tong_phi_qd", typeof(String));
                    bk_doi_a.Columns.Add("tong_vat_xl", typeof(String));
                    bk_doi_a.Columns.Add("tong_dt_xl", typeof(String));
                    bk_doi_a.Columns.Add("tong_cc_bs", typeof(String));

                    bk_doi_a.Columns.Add("dt_lam_tron", typeof(String));
                    bk_doi_a.Columns.Add("phi_lam_tron", typeof(String));
                    bk_doi_a.Columns.Add("vat_lam_tron", typeof(String));
                    bk_doi_a.Columns.Add("dt_lam_tron_chu", typeof(String));

                    bk_doi_a.Columns.Add("tong_cc_ppnl", typeof(String));
                    ////thêm định dạng bên 230
                    bk_doi_a.Columns.Add("lien_he", typeof(String));
                    bk_doi_a.Columns.Add("cod", typeof(String));
                    bk_doi_a.Columns.Add("phi", typeof(String));
                    bk_doi_a.Columns.Add("dchi_lh", typeof(String));
                    bk_doi_a.Columns.Add("tong_dt_cod", typeof(String));
                    bk_doi_a.Columns.Add("tong_dt_cod_chu", typeof(String));
                    bk_doi_a.Columns.Add("tong_sl", typeof(String));
                    bk_doi_a.Columns.Add("dthu_chu_hbb", typeof(String));
                    if (my_nsd.ma_dvi == "802" || my_nsd.ma_dvi == "803")
                    {
                        bk_doi_a.Columns.Add("dien_thoai", typeof(String));
                    }
                }
                else
                {
                    // The report set adds only positions 10 to 15, which are filled from the
                    // customer record and three totals further down.
                    bk_doi_a.Columns.Add("mst", typeof(String));
                    bk_doi_a.Columns.Add("so_dt", typeof(String));
                    bk_doi_a.Columns.Add("lien_he", typeof(String));
                    bk_doi_a.Columns.Add("tong_vat_xl", typeof(String));
                    bk_doi_a.Columns.Add("tong_dt_xl", typeof(String));

                    bk_doi_a.Columns.Add("dthu_chu", typeof(String));
                }


                // The header has exactly one row, and every later write targets Rows[0].
                bk_doi_a.Rows.Add();
                if (b_kieu == "E")
                {
                    // Each group of writes has its own try, so an exception, such as bk_chinh_a
                    // having no rows, skips only the rest of that group and leaves those cells
                    // empty.
                    try
                    {
                        try
                        {
                            // Position 47 ("dthu_chu_hbb") gets the Fs_SO_CHU text of an amount.
                            // Unit "751" uses the tong_chua_vat sum plus 10 percent, for example
                            // 100000 becomes 110000; the others use rdthu.
                            if (my_nsd.ma_dvi == "751")
                            {
                                double r_tongchuavat = 0;
                                double r_tong = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong_chua_vat");
                                r_tongchuavat = r_tong + (r_tong * 0.1);
                                bk_doi_a.Rows[0][47] = Cthuvien.chuyen.Fs_SO_CHU("VND", r_tongchuavat.ToString(), "đồng");
                            }
                            else
                            {
                                bk_doi_a.Rows[0][47] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                            }
                        }
                        catch { }
                        // Position 46 ("tong_sl") is the number of fetched rows, and positions 10
                        // to 16 are the formatted sums of kluong through dthu.
                        bk_doi_a.Rows[0][46] = bk_chinh.Rows.Count;
                        bk_doi_a.Rows[0][10] = Cthuvien.chuyen.SO_CSO(rkluong, 1);
                        bk_doi_a.Rows[0][11] = Cthuvien.chuyen.SO_CSO(rcuoc_chinh, 1);
                        bk_doi_a.Rows[0][12] = Cthuvien.chuyen.SO_CSO(rphu_phi, 1);
                        bk_doi_a.Rows[0][13] = Cthuvien.chuyen.SO_CSO(rtong, 1);
                        bk_doi_a.Rows[0][14] = Cthuvien.chuyen.SO_CSO(rppnl, 1);
                        bk_doi_a.Rows[0][15] = Cthuvien.chuyen.SO_CSO(rvat, 1);
                        // Unit "710" splits dthu into a net part and a tax part and overwrites
                        // positions 13 and 15. For example dthu 110000 gives tong 100000 and vat
                        // 10000, and rtong and rvat keep these new values from here on.
                        if (my_nsd.ma_dvi == "710")
                        {
                            rtong = Math.Round((double)(rdthu / 1.1), 0);
                            rvat = rdthu - rtong;
                            bk_doi_a.Rows[0][15] = Cthuvien.chuyen.SO_CSO(rvat, 1);
                            bk_doi_a.Rows[0][13] = Cthuvien.chuyen.SO_CSO(rtong, 1);
                        }

                        bk_doi_a.Rows[0][16] = Cthuvien.chuyen.SO_CSO(rdthu, 1);
                    }
                    catch (Exception e) { }
                    try
                    {
                        // Position 18 ("tong_phi") receives rdthu_nd and position 20
                        // ("tong_cc_pp") receives rdthu_nt. mst is read first, so a customer
                        // record with no rows skips every write in this group.
                        bk_doi_a.Rows[0][17] = bk_chinh_a.Rows[0]["mst"].ToString();
                        bk_doi_a.Rows[0][18] = Cthuvien.chuyen.SO_CSO(rdthu_nd, 1);
                        bk_doi_a.Rows[0][19] = bk_chinh_a.Rows[0]["so_dt"].ToString();
                        bk_doi_a.Rows[0][20] = Cthuvien.chuyen.SO_CSO(rdthu_nt, 1);
                        bk_doi_a.Rows[0][21] = Cthuvien.chuyen.SO_CSO(rppnl_tn, 1);
                        bk_doi_a.Rows[0][22] = Cthuvien.chuyen.SO_CSO(rppnl_qt, 1);
                        bk_doi_a.Rows[0][23] = Cthuvien.chuyen.SO_CSO(rcuoc_chinh_tt, 1);
                        bk_doi_a.Rows[0][24] = Cthuvien.chuyen.SO_CSO(rcuoc_hx, 1);
                        // Units "750" and "751" reassign rdthu, which then also feeds positions 44
                        // and 45 below.
                        if (my_nsd.ma_dvi == "750" || my_nsd.ma_dvi == "751")
                        {
                            if (ma_kh.Text == "VTC")
                            {
                                // For customer "VTC", dthu / 1.1 / 1.2 * 0.05 is taken off dthu.
                                // For example 132000 gives 120000, then 100000, then 5000, which
                                // leaves about 127000.
                                double r_t1 = 0, r_t2 = 0, r_t3 = 0, r_t4 = 0;
                                r_t2 = rdthu / 1.1;
                                r_t3 = r_t2 / 1.2;
                                r_t1 = r_t3 * 0.05;
                                r_t4 = rdthu - r_t1;
                                rdthu = r_t4;
                                bk_doi_a.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                            }
                            else
                            {
                                // For other customers the ck_vat sum is taken off the amount
                                // before tax and the 10 percent is added back, for example (110000
                                // / 1.1 - 1000) * 1.1 is about 108900.
                                rdthu = rdthu / 1.1 - rppnl_vtc;
                                rdthu = rdthu * 1.1;
                                bk_doi_a.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                            }
                        }
                        // Units "840" to "842" spell the tong sum plus 10 percent. Every other
                        // unit, "750" and "751" included, rewrites position 25 from the current
                        // rdthu.
                        if (my_nsd.ma_dvi == "840" || my_nsd.ma_dvi == "841" || my_nsd.ma_dvi == "842")
                        {
                            double r_chuavat = 0, r_vat = 0, r_tongthu = 0;
                            r_chuavat = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong");
                            r_vat = r_chuavat * 0.1;
                            r_tongthu = r_chuavat + r_vat;
                            bk_doi_a.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", r_tongthu.ToString(), "đồng");
                        }
                        else
                        {
                            bk_doi_a.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                        }


                    }
                    catch { }
                    try
                    {
                        // These five values pass 2 instead of 1 as the second argument of SO_CSO.
                        bk_doi_a.Rows[0][26] = Cthuvien.chuyen.SO_CSO(rtong_cuoc_qt, 2);
                        bk_doi_a.Rows[0][27] = Cthuvien.chuyen.SO_CSO(rp_phi_qt, 2);
                        bk_doi_a.Rows[0][28] = Cthuvien.chuyen.SO_CSO(rvat_xl, 2);
                        bk_doi_a.Rows[0][29] = Cthuvien.chuyen.SO_CSO(rdthu_xl, 2);
                        bk_doi_a.Rows[0][30] = Cthuvien.chuyen.SO_CSO(rtong_phi_qt, 2);
                        bk_doi_a.Rows[0][31] = Cthuvien.chuyen.SO_CSO(rtong_phi_qd, 1);
                        bk_doi_a.Rows[0][32] = Cthuvien.chuyen.SO_CSO(rphi_dan, 1);
                        bk_doi_a.Rows[0][33] = Cthuvien.chuyen.SO_CSO(rtong_phi_qd_gt, 1);
                        bk_doi_a.Rows[0][34] = Cthuvien.chuyen.SO_CSO(rcc_bs, 1);
                        bk_doi_a.Rows[0][35] = Cthuvien.chuyen.SO_CSO(rdthu_dc, 1);

                        // Position 38 spells rdthu_dc, the dthu sum from before any rdthu
                        // adjustment; units "750" and "751" take the ck_vat sum off it first.
                        if (my_nsd.ma_dvi == "750" || my_nsd.ma_dvi == "751")
                        {
                            double r_dt = rdthu_dc - rppnl_vtc;
                            bk_doi_a.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", r_dt.ToString(), "đồng");
                        }
                        else
                        {
                            bk_doi_a.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu_dc.ToString(), "đồng");
                        }


                        bk_doi_a.Rows[0][36] = Cthuvien.chuyen.SO_CSO(rphi_dc, 1);
                        bk_doi_a.Rows[0][37] = Cthuvien.chuyen.SO_CSO(rvat_nt, 1);
                        // làm tròn cơ cấu vat
                        if (my_nsd.ma_dvi == "680" || my_nsd.ma_dvi == "682" || my_nsd.ma_dvi == "170")
                        {
                            rdthu_dc = rtong + Math.Round((double)(rtong * 0.1));
                        }
                        bk_doi_a.Rows[0][39] = Cthuvien.chuyen.SO_CSO(rppnl_vtc_h, 1);
                        bk_doi_a.Rows[0][40] = bk_chinh_a.Rows[0]["lien_he"].ToString();

                        // cod and phi are stored as raw doubles, not through SO_CSO.
                        bk_doi_a.Rows[0][41] = rcod;
                        bk_doi_a.Rows[0][42] = rphi;
                    }
                    catch { }
                    try
                    {
                        bk_doi_a.Rows[0][43] = bk_chinh_a.Rows[0]["dchi_lh"].ToString();

                        // Positions 44 and 45 hold rdthu minus the cod sum, for example 110000 -
                        // 20000 = 90000, as a number and as Fs_SO_CHU text.
                        bk_doi_a.Rows[0][44] = Cthuvien.chuyen.SO_CSO(rdthu - rcod, 1);
                        bk_doi_a.Rows[0][45] = Cthuvien.chuyen.Fs_SO_CHU("VND", (rdthu - rcod).ToString(), "đồng");
                    }
                    catch { }
                }
                else
                {
                    // These writes have no try of their own, so a customer record with no rows
                    // ends the method at the outer catch and no report opens.
                    bk_doi_a.Rows[0][10] = bk_chinh_a.Rows[0]["so_dt"].ToString();
                    bk_doi_a.Rows[0][11] = bk_chinh_a.Rows[0]["mst"].ToString();
                    bk_doi_a.Rows[0][12] = bk_chinh_a.Rows[0]["lien_he"].ToString();
                    bk_doi_a.Rows[0][13] = Cthuvien.chuyen.SO_CSO(rphi_dan, 1);
                    bk_doi_a.Rows[0][14] = Cthuvien.chuyen.SO_CSO(rtong_phi_qd_gt, 1);
                    bk_doi_a.Rows[0][15] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                }
                // Positions 0 to 2 take the raw text of the two date boxes and the customer code
                // as typed.
                bk_doi_a.Rows[0][0] = ngay_d.Text;
                bk_doi_a.Rows[0][1] = ngay_c.Text;
                bk_doi_a.Rows[0][2] = ma_kh.Text;
                try
                {
                    // Units "740"/"741" and "760"/"761" put labels in front of the name, address
                    // and "mst" values, and "mst" is set by name because both column sets contain
                    // it.
                    if (my_nsd.ma_dvi == "740" || my_nsd.ma_dvi == "741")
                    {
                        bk_doi_a.Rows[0][3] = "Tên khách hàng (Customer's name): " + bk_chinh_a.Rows[0]["ten"].ToString();
                        bk_doi_a.Rows[0][4] = "Địa chỉ (Address): " + bk_chinh_a.Rows[0]["dchi"].ToString();
                        bk_doi_a.Rows[0]["mst"] = "Mã số thuế /Tax code: " + bk_chinh_a.Rows[0]["mst"].ToString();
                        bk_doi_a.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (my_nsd.ma_dvi == "760" || my_nsd.ma_dvi == "761")
                    {
                        bk_doi_a.Rows[0][3] = "Kính gửi:" + bk_chinh_a.Rows[0]["ten"].ToString();
                        bk_doi_a.Rows[0][4] = "Địa chỉ:" + bk_chinh_a.Rows[0]["dchi"].ToString();
                        bk_doi_a.Rows[0]["mst"] = "MST:" + bk_chinh_a.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        bk_doi_a.Rows[0][3] = bk_chinh_a.Rows[0]["ten"].ToString();
                        bk_doi_a.Rows[0][4] = bk_chinh_a.Rows[0]["dchi"].ToString();
                    }
                    // The three checks below can replace "ngay_d" with a unit-specific line;
                    // "760"/"761" always replace it here.
                    if (my_nsd.ma_dvi == "170" || my_nsd.ma_dvi == "171")
                    {
                        bk_doi_a.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    //thêm ngày bảng kê
                    if (my_nsd.ma_dvi == "180" || my_nsd.ma_dvi == "181" || my_nsd.ma_dvi == "182")
                    {
                        bk_doi_a.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (my_nsd.ma_dvi == "760" || my_nsd.ma_dvi == "761")
                    {
                        bk_doi_a.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }

                    // Position 5 ("ngay_bc") gets today's date as dd/MM/yyyy, but a failure
                    // earlier in this try skips it; unit "320" then replaces it with the
                    // spelled-out day, month and year.
                    bk_doi_a.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                if (my_nsd.ma_dvi == "320")
                {
                    bk_doi_a.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                // ngày hóa đơn lấy từ ngay_c
                if (my_nsd.ma_dvi == "802")
                {
                    try
                    {
                        String rngaybc = ngay_c.Text.ToString();
                        // Unit "802" builds "ngay_bc" from ngay_c, which must read dd/MM/yyyy:
                        // characters 0 to 1 are the day, 3 to 4 the month and 6 to 9 the year.
                        bk_doi_a.Rows[0]["ngay_bc"] = "ngày " + rngaybc.Substring(0, 2).ToString() + " tháng " + rngaybc.Substring(3, 2).ToString() + " năm " + rngaybc.Substring(6, 4).ToString();
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // Positions 6 and 7 come from the logged-in unit and position 8 ("ngaybc")
                    // holds the date range text; a failure reading "ten_tat" leaves position 9
                    // empty.
                    bk_doi_a.Rows[0][6] = my_nsd.ten_dvi;
                    bk_doi_a.Rows[0][7] = my_nsd.dchi_dvi;
                    if (my_nsd.ma_dvi == "750")
                    {
                        bk_doi_a.Rows[0][8] = "Cước phát sinh từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else
                    {
                        bk_doi_a.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    }
                    bk_doi_a.Rows[0][9] = bk_chinh_a.Rows[0]["ten_tat"].ToString();
                }
                catch { }
                if (my_nsd.ma_dvi == "802" || my_nsd.ma_dvi == "803")
                {
                    try
                    {
                        bk_doi_a.Rows[0]["dien_thoai"] = bk_chinh_a.Rows[0]["dien_thoai"].ToString();
                    }
                    catch
                    {
                    }
                }
                bk_doi_a.AcceptChanges();
                ds.Tables.Add(bk_doi_a);

                // The template name starts as "cong_no" and is replaced by "ten_bc" from the
                // PBP_KIEU_BC lookup when that lookup returns a row.
                string m_file_xml_name = "cong_no";
                try
                {
                    DataTable dt_kieu = Cthuvien.dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    m_file_xml_name = dt_kieu.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                try
                {
                    // A dr_mau index other than 0 or -1 is appended, so index 2 turns "X" into
                    // "X_2"; the ".xml" or ".rpt" extension is added when the file is opened.
                    string m_kieu_report_cn = this.dr_mau.SelectedIndex.ToString();
                    if (m_kieu_report_cn != "0" & m_kieu_report_cn != "-1")
                    {
                        m_file_xml_name = m_file_xml_name + "_" + m_kieu_report_cn;
                    }
                }
                catch
                {
                }


                String FilePath = "";

                // xuất ra excel
                if (b_kieu == "E")
                {
                    try
                    {
                        float w_c = 0;
                        float w_dbo = 0;
                        float r_size = 0;
                        float w_fsize2 = 0;

                        // If any parse throws, that setting and the ones parsed after it stay 0.
                        try
                        {
                            w_c = float.Parse(my_nsd.ten_db);
                            w_dbo = float.Parse(my_nsd.ten_dbo);
                            r_size = float.Parse(my_nsd.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            string ten_sv = my_nsd.ten_sv;
                            // Two template names swap ten_sv for a fixed image file name, and unit
                            // "530" sets the fourth size value to 20.
                            if (m_file_xml_name == "DT_KH_CT_231_1") ten_sv = "az.png";
                            if (m_file_xml_name == "DT_KH_CT_101_1") ten_sv = "TDT.png";
                            if (my_nsd.ma_dvi == "530")
                            {
                                w_fsize2 = 20;
                            }

                            // Unit "520" uses InputExcel_goc and every other unit uses
                            // InputExcelUrl; both receive the DataSet, the ".xml" template and
                            // "output/". Errors inside are swallowed, so a failed export shows no
                            // message.
                            if (my_nsd.ma_dvi.ToString()=="520")
                                c_excelmau.InputExcel_goc(ds, m_file_xml_name + ".xml", "output/", ref FilePath, ten_sv, w_c, w_dbo, r_size, w_fsize2);
                             else
                                c_excelmau.InputExcelUrl(ds, m_file_xml_name + ".xml", "output/", ref FilePath, ten_sv, w_c, w_dbo, r_size, w_fsize2);

                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (Exception error) { MessageBox.Show(error.Message); }
                }
                else
                {
                    // tạo bảng kê chi tiết cước
                    BC_KT rpt = new BC_KT(ds, m_file_xml_name + ".rpt", "");
                    // The report path gets the same DataSet and template name with ".rpt".
                    rpt.Show();
                }

            }
            catch (Exception)
            {
                // The same text appears for every uncaught error, including empty results, bad
                // parameters and bad date formats.
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }

    }

}
