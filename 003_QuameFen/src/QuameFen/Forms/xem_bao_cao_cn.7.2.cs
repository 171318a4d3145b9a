/*
 * Builds a report for the customer code in ma_kh over the ngay_d to ngay_c range, and either
 * exports it through an Excel template or shows it in a report window. One query, chosen by the
 * unit code in p_nsd, supplies the detail rows. Their column totals are read into locals, and for
 * a few units single rows are nudged by one so they agree with a derived figure. The rows are
 * renumbered, re-dated and copied into table "BK". A one-row table "CH", filled mostly by column
 * position from the customer record and the totals, joins it in the DataSet passed to the output.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {
        /// <summary>
        /// With b_kieu "E" it fills the wide "CH" layout and exports through an .xml template; any
        /// other value fills the narrow layout and opens BC_KT on an .rpt template. Both paths
        /// share the query, the row adjustments and the "BK" table. The unit code drives most
        /// branches, so adding a unit code means checking each if-chain below.
        /// </summary>
        void cong_no(string b_kieu)
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt_dlieu = new DataTable();
                // p_nsd supplies the unit code compared throughout, the unit name and address for
                // the header, and the text fields later parsed into xoay, xoay_doc and zoom.
                Cthuvien.se.se_nsd p_nsd = Cthuvien.se.Fse_KTRA();
                // The flags go as strings into fixed array positions after the two dates and the
                // customer code, so the query's parameter order must match.
                string b_cuocchinh ="0";
                if (chk_tt.Checked == true) b_cuocchinh = "1";
                string b_khtong="0"; 
                if (chk_khtong.Checked == true) b_khtong="1";
                string b_ctct="K";   
                if (chk_tct.Checked == true) b_ctct="C";
                // b_omphi is "C" for report cong_no_ps, "T" for cong_no_treo and "K" for any other
                // report name.
                string b_omphi="K";  
                if (m_ten_bao_cao == "cong_no_ps") b_omphi="C";
                if (m_ten_bao_cao == "cong_no_treo") b_omphi="T";

                object[] mang_dl;
                // Unit 230 appends two extra arguments, the partner code and the new-customer flag
                // as an int, for ten items in all; every other unit sends the eight shared ones.
                // Unit 720 replaces this array again below.
                switch (p_nsd.ma_dvi)
                {
                    case "230":
                        string ma_dt = "" ;
                        // The partner code is taken from the selected row only when the combo
                        // shows text; otherwise an empty code is sent.
                        if (dr_doitac.Text != "") ma_dt = dr_doitac.SelectedRow.Cells["ma"].Text;
                        int khm = 0;
                        if (chk_kh_moi.Checked == true) { khm = 1; }
                        mang_dl = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,
                            b_cuocchinh, kvuc.Value.ToString(), b_khtong, b_ctct, b_omphi,ma_dt,khm };
                        break;
                    default:
                        mang_dl = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,
                            b_cuocchinh, kvuc.Value.ToString(), b_khtong, b_ctct, b_omphi };
                        break;
                }

                // Each override tests a different unit code, so at most one of these three
                // applies; unit 720 sets its own name below.
                string ten_tt = "CPN_BC_CONG_NO_CTIET";
                if (p_nsd.ma_dvi == "250") ten_tt = "CPN_BC_CONG_NO_CTIET_250";

                if (p_nsd.ma_dvi == "230") ten_tt = "VTAI_BC_CONG_NO_CTIET_PHONG_04_01_2019";
                if (p_nsd.ma_dvi == "300") ten_tt = "CPN_BC_CONG_NO_CTIET_300";
                // Unit 720 rebuilds the array with the dr_mau value as a ninth argument. Values
                // "2" and "3" pick the _qt query and anything else picks the plain 720 query, with
                // the same nine arguments sent in both cases.
                if (p_nsd.ma_dvi == "720")
                {
                    string kieu_bc = dr_mau.Value.ToString();
                    if (kieu_bc == "2" || kieu_bc == "3")
                    {
                        mang_dl = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,
                            b_cuocchinh, kvuc.Value.ToString(), b_khtong, b_ctct, b_omphi,kieu_bc };
                        ten_tt = "CPN_BC_CONG_NO_CTIET_720_qt";
                        dt_dlieu = Cthuvien.dbsql.Fdt_LKE(mang_dl, ten_tt);
                    }
                    else
                    {
                        mang_dl = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,
                            b_cuocchinh, kvuc.Value.ToString(), b_khtong, b_ctct, b_omphi,kieu_bc };
                        ten_tt = "CPN_BC_CONG_NO_CTIET_720";
                        dt_dlieu = Cthuvien.dbsql.Fdt_LKE(mang_dl, ten_tt);
                    }
                }
                else
                    dt_dlieu = Cthuvien.dbsql.Fdt_LKE(mang_dl, ten_tt);

       
                string ngay = "";
                double kluong = 0, ctinh = 0, ctinhtt = 0, cuochx = 0, phuphi = 0, tong = 0, thue=0, vat = 0, phi = 0, dthu = 0, ppnltn=0, ppnlqt=0, tconqt = 0, pphiqt = 0, vatqt = 0, dthuqt = 0, ttop = 0, ttqd = 0, ttvat = 0, ttcod_pu = 0, ttcod = 0, cc_bs = 0, ck_vat = 0;
                double tthue = 0, cc_pp = 0, ttdt = 0, vat_baogia = 0, cong_no = 0, cc_ppnl = 0;
                // All of these totals are read before any per-row adjustment, so the header values
                // for weight, tong, ppnl, vat and phi reflect the query's original numbers. Only
                // cc_ppnl and the sums re-read later for units 751 and 840–842 are taken after it.
                kluong += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "kluong");
                ctinh += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "cuoc_chinh");
                ctinhtt += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "cuoc_chinh_tt");
                cuochx += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "cuoc_hx");
                phuphi += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "phu_phi");
                tong += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "tong");
                thue += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "ppnl");
                vat += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "vat");
                // Only phi is rounded to a whole number here, and the 530–532 branch relies on
                // that when it compares and subtracts it.
                phi = Math.Round(Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "phi"));
                dthu += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "dthu");
                ppnltn += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "ppnl_tn");
                ppnlqt += Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "ppnl_qt");
                // tthue and cc_pp combine the main charge with the ppnl and phu_phi sums: 800,000
                // + 50,000 + 30,000 gives tthue 880,000, and 800,000 + 30,000 gives cc_pp 830,000.
                tthue = ctinh + thue + phuphi;
                cc_pp = ctinh + phuphi;
                tconqt = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "tong_cuoc_qt");
                pphiqt = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "p_phi_qt");
                vatqt = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "vat_qt");
                dthuqt = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "dthu_qt");
                ttop = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "tong_phi_qt");
                ttqd = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "tong_phi_qd");
                ttcod_pu = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "cod");
                // ttcod is a tenth of ttqd, rounded with Math.Round's default to-even rule: ttqd
                // 12,345 gives 1,234.5, which rounds to 1,234, so ttdt is 13,579.
                ttcod = Math.Round(ttqd * .10,0);
                ttdt = ttqd + ttcod;
                cc_bs= Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "cc_bs");
                ck_vat = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "ck_vat");
                // Unit 100 keeps the rounded vat sum. Every other unit derives ttvat from dthu
                // divided by 11, rounding halves away from zero. With dthu 1,100,000, ttvat is
                // 100,000 and vat_baogia below is 1,000,000.
                if (p_nsd.ma_dvi == "100")
                {
                    ttvat = Math.Round(vat);
                }
                else
                {
                    ttvat = Math.Round(dthu / 11, 0, MidpointRounding.AwayFromZero);
                }
        
                // cong_no keeps dthu as it stands here. The later 750/751 branches overwrite dthu,
                // but columns 35 and 38 still use this earlier value.
                cong_no = dthu;
                vat_baogia = dthu - ttvat;
                // Units 689, 530–532 and 141 reconcile rows with a derived total by changing each
                // of the first sanh rows by one, where sanh is the whole difference. This happens
                // only when sanh is smaller than the row count, so a gap as large as the table is
                // left alone. int.Parse needs the difference's text to be a whole number; a
                // fractional difference throws and reaches the outer catch.
                if (p_nsd.ma_dvi == "689")
                {
                    // tong is compared unrounded, but the gap uses Math.Round(tong). With tong
                    // 999,997 against vat_baogia 1,000,000, sanh is 3, so with at least four rows
                    // the first three have tong and cuoc_chinh raised by one.
                    if (tong < vat_baogia)
                    {
                        int sanh = int.Parse((vat_baogia - Math.Round(tong)).ToString());
                        if (sanh < dt_dlieu.Rows.Count)
                        {
                            for (int i = 0; i < sanh; i++)
                            {
                                if (i < dt_dlieu.Rows.Count)
                                {
                                    dt_dlieu.Rows[i]["tong"] = int.Parse(dt_dlieu.Rows[i]["tong"].ToString()) + 1;
                                    dt_dlieu.Rows[i]["cuoc_chinh"] = int.Parse(dt_dlieu.Rows[i]["cuoc_chinh"].ToString()) + 1;
                                }
                                else
                                    i = sanh;
                            }
                        }
                    }
                    if (tong > vat_baogia)
                    {
                        int sanh = int.Parse((Math.Round(tong) - vat_baogia).ToString());
                        if (sanh < dt_dlieu.Rows.Count)
                        {
                            for (int i = 0; i < sanh; i++)
                            {
                                if (i < dt_dlieu.Rows.Count)
                                {
                                    // Here the cell values are parsed as doubles and rounded
                                    // before the decrement, while the raising loop above parses
                                    // them directly as int.
                                    dt_dlieu.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt_dlieu.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    dt_dlieu.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt_dlieu.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                    i = sanh;
                            }
                        }
                    }
                }
                else if(p_nsd.ma_dvi == "530" || p_nsd.ma_dvi == "531" || p_nsd.ma_dvi == "532")
                {
                    // For these units the rounded phi total is moved toward vat_baogia. phi and
                    // ppnl change together, in the same direction, on each touched row.
                    if (phi < vat_baogia)
                    {
                        int sanh = int.Parse((vat_baogia - phi).ToString());
                        if (sanh < dt_dlieu.Rows.Count)
                        {
                            for (int i = 0; i < sanh; i++)
                            {
                                if (i < dt_dlieu.Rows.Count)
                                {
                                    dt_dlieu.Rows[i]["phi"] = int.Parse(dt_dlieu.Rows[i]["phi"].ToString()) + 1;
                                    dt_dlieu.Rows[i]["ppnl"] = int.Parse(dt_dlieu.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                    i = sanh;
                            }
                        }
                    }
                    if (phi > vat_baogia)
                    {
                        int sanh = int.Parse((phi - vat_baogia).ToString());
                        if (sanh < dt_dlieu.Rows.Count)
                        {
                            for (int i = 0; i < sanh; i++)
                            {
                                if (i < dt_dlieu.Rows.Count)
                                {
                                    dt_dlieu.Rows[i]["phi"] = int.Parse(dt_dlieu.Rows[i]["phi"].ToString()) - 1;
                                    dt_dlieu.Rows[i]["ppnl"] = int.Parse(dt_dlieu.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                    i = sanh;
                            }
                        }
                    }
                }
                else if (p_nsd.ma_dvi == "141")
                {
                    // Unit 141 moves units between vat and ppnl on each touched row, so their
                    // per-row sum stays the same while the vat total moves toward ttvat. With vat
                    // 99,998 and ttvat 100,000, the first two rows each gain one vat and lose one
                    // ppnl.
                    if (vat < ttvat)
                    {
                        int sanh = int.Parse((ttvat - vat).ToString());
                        if (sanh < dt_dlieu.Rows.Count)
                        {
                            for (int i = 0; i < sanh; i++)
                            {
                                if (i < dt_dlieu.Rows.Count)
                                {
                                    dt_dlieu.Rows[i]["vat"] = int.Parse(dt_dlieu.Rows[i]["vat"].ToString()) + 1;
                                    dt_dlieu.Rows[i]["ppnl"] = int.Parse(dt_dlieu.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                    i = sanh;
                            }
                        }
                    }
                    if (vat > ttvat)
                    {
                        int sanh = int.Parse((vat - ttvat).ToString());
                        if (sanh < dt_dlieu.Rows.Count)
                        {
                            for (int i = 0; i < sanh; i++)
                            {
                                if (i < dt_dlieu.Rows.Count)
                                {
                                    dt_dlieu.Rows[i]["vat"] = int.Parse(dt_dlieu.Rows[i]["vat"].ToString()) - 1;
                                    dt_dlieu.Rows[i]["ppnl"] = int.Parse(dt_dlieu.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                    i = sanh;
                            }
                        }
                    }
                }
                // cc_ppnl is read after the adjustments, unlike the earlier totals.
                cc_ppnl = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "cc_ppnl");
                int stt = 0;
                // Rows with a non-empty so_hieu are numbered 1, 2, 3… in table order, and blank
                // ones are skipped. so_hieu values "A", "", "B" give stt 1, then the second row's
                // own stt, then 2.
                for (int i = 0; i < dt_dlieu.Rows.Count; i++)
                {
                    if (dt_dlieu.Rows[i]["so_hieu"].ToString() == "")
                        dt_dlieu.Rows[i]["stt"] = dt_dlieu.Rows[i]["stt"];
                    else
                    {
                        dt_dlieu.Rows[i]["stt"] = (stt + 1);
                        stt += 1;
                    }

                    // The first eight characters of ngay_ht are read as yyyyMMdd and rewritten as
                    // dd/MM/yyyy. A shorter value makes Substring throw, and the whole report ends
                    // in the outer catch.
                    ngay = dt_dlieu.Rows[i]["ngay_ht"].ToString();
                    dt_dlieu.Rows[i]["ngay_ht"] = (ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4));
                }

                // The exporter and the report receive a copy of the adjusted rows under the table
                // name "BK".
                dt = dt_dlieu.Copy();
                dt.TableName = "BK";
                ds.Tables.Add(dt);

                // The customer record is looked up by code alone. Many later writes index
                // dt_co.Rows[0], and in the E layout each group of them sits in its own try, so a
                // missing record leaves those header cells empty.
                mang_dl = new object[] { ma_kh.Text };
                DataTable dt_co = new DataTable();
                DataTable dt_tam = new DataTable();
                try
                {
                    dt_co = Cthuvien.dbsql.Fdt_LKE(mang_dl, "CPN_MA_KH_CT");

                    // These ten columns must be added first, because the later positional writes
                    // assume them at indexes 0–9 and number the layout-specific columns from 10.
                    // If the lookup above throws, they are never added.
                    dt_tam.TableName = "CH";
                    dt_tam.Columns.Add("ngay_d", typeof(string));
                    dt_tam.Columns.Add("ngay_c", typeof(string));
                    dt_tam.Columns.Add("ma_kh", typeof(string));
                    dt_tam.Columns.Add("ten_kh", typeof(string));
                    dt_tam.Columns.Add("dchi", typeof(string));
                    dt_tam.Columns.Add("ngay_bc", typeof(string));
                    dt_tam.Columns.Add("ten_cty", typeof(string));
                    dt_tam.Columns.Add("dchi_cty", typeof(string));
                    dt_tam.Columns.Add("ngaybc", typeof(string));
                    dt_tam.Columns.Add("ten_tat", typeof(string));
                }
                catch
                {
                }

                // In the E layout the added columns take indexes 10–47 in this order, from kluong
                // at 10 to dthu_chu_hbb at 47, with dien_thoai at 48 only for units 802 and 803.
                // Reordering or inserting a column here shifts every numeric index written below.
                if (b_kieu == "E")
                {
                    dt_tam.Columns.Add("kluong", typeof(string));
                    dt_tam.Columns.Add("cuoc_chinh", typeof(string));
                    dt_tam.Columns.Add("phu_phi", typeof(string));
                    dt_tam.Columns.Add("tong", typeof(string));
                    dt_tam.Columns.Add("ppnl", typeof(string));
                    dt_tam.Columns.Add("vat", typeof(string));
                    dt_tam.Columns.Add("dthu", typeof(string));
                    dt_tam.Columns.Add("mst", typeof(string));
                    dt_tam.Columns.Add("tong_phi", typeof(string));
                    dt_tam.Columns.Add("so_dt", typeof(string));
                    dt_tam.Columns.Add("tong_cc_pp", typeof(string));
                    dt_tam.Columns.Add("ppnl_tn", typeof(string));
                    dt_tam.Columns.Add("ppnl_qt", typeof(string));
                    dt_tam.Columns.Add("cuoc_chinh_tt", typeof(string));
                    dt_tam.Columns.Add("cuoc_hx", typeof(string));
                    dt_tam.Columns.Add("dthu_chu", typeof(string));
                    dt_tam.Columns.Add("tong_cuoc_qt", typeof(string));
                    dt_tam.Columns.Add("p_phi_qt", typeof(string));
                    dt_tam.Columns.Add("vat_qt", typeof(string));
                    dt_tam.Columns.Add("dthu_qt", typeof(string));
                    dt_tam.Columns.Add("tong_phi_qt", typeof(string));
                    dt_tam.Columns.Add("tong_phi_qd", typeof(string));
                    dt_tam.Columns.Add("tong_vat_xl", typeof(string));
                    dt_tam.Columns.Add("tong_dt_xl", typeof(string));
                    dt_tam.Columns.Add("tong_cc_bs", typeof(string));
                    dt_tam.Columns.Add("dt_lam_tron", typeof(string));
                    dt_tam.Columns.Add("phi_lam_tron", typeof(string));
                    dt_tam.Columns.Add("vat_lam_tron", typeof(string));
                    dt_tam.Columns.Add("dt_lam_tron_chu", typeof(string));
                    dt_tam.Columns.Add("tong_cc_ppnl", typeof(string));
                    dt_tam.Columns.Add("lien_he", typeof(string));
                    dt_tam.Columns.Add("cod", typeof(string));
                    dt_tam.Columns.Add("phi", typeof(string));
                    dt_tam.Columns.Add("dchi_lh", typeof(string));
                    dt_tam.Columns.Add("tong_dt_cod", typeof(string));
                    dt_tam.Columns.Add("tong_dt_cod_chu", typeof(string));
                    dt_tam.Columns.Add("tong_sl", typeof(string));
                    dt_tam.Columns.Add("dthu_chu_hbb", typeof(string));
                    if (p_nsd.ma_dvi == "802" || p_nsd.ma_dvi == "803") 
                    {
                        dt_tam.Columns.Add("dien_thoai", typeof(string));
                    }
                }
                else
                {
                    // The narrow layout puts mst, so_dt, lien_he, tong_vat_xl, tong_dt_xl and
                    // dthu_chu at indexes 10–15.
                    dt_tam.Columns.Add("mst", typeof(string));
                    dt_tam.Columns.Add("so_dt", typeof(string));
                    dt_tam.Columns.Add("lien_he", typeof(string));
                    dt_tam.Columns.Add("tong_vat_xl", typeof(string));
                    dt_tam.Columns.Add("tong_dt_xl", typeof(string));
                    dt_tam.Columns.Add("dthu_chu", typeof(string));
                }
                // One empty row is added so that every field can be written through Rows[0].
                dt_tam.Rows.Add();

                if (b_kieu == "E")
                {
                    try
                    {
                        try
                        {
                            // Unit 751 spells out the tong_chua_vat total raised by a tenth, so
                            // 200,000 becomes 220,000; other units spell out dthu. Any failure
                            // here is swallowed, so the numeric totals below still get written.
                            if (p_nsd.ma_dvi == "751")
                            {
                                double tp = 0;
                                double tq = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "tong_chua_vat");
                                tp = tq + (tq * 0.1);
                                dt_tam.Rows[0][47] = Cthuvien.chuyen.Fs_SO_CHU("VND", tp.ToString(), "đồng");
                            }
                            else
                            {
                                dt_tam.Rows[0][47] = Cthuvien.chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");
                            }
                        }
                        catch
                        {
                        }
                        // tong_sl holds the number of detail rows.
                        dt_tam.Rows[0][46] = dt_dlieu.Rows.Count;
                        dt_tam.Rows[0][10] = Cthuvien.chuyen.SO_CSO(kluong, 1);
                        dt_tam.Rows[0][11] = Cthuvien.chuyen.SO_CSO(ctinh, 1);
                        dt_tam.Rows[0][12] = Cthuvien.chuyen.SO_CSO(phuphi, 1);
                        dt_tam.Rows[0][13] = Cthuvien.chuyen.SO_CSO(tong, 1);
                        dt_tam.Rows[0][14] = Cthuvien.chuyen.SO_CSO(thue, 1);
                        dt_tam.Rows[0][15] = Cthuvien.chuyen.SO_CSO(vat, 1);
                        // Unit 710 replaces columns 13 and 15 by splitting dthu: dthu 1,100,000
                        // gives tong 1,000,000 and vat 100,000.
                        if (p_nsd.ma_dvi == "710")
                        {
                            tong = Math.Round(dthu/ 1.1, 0);
                            vat = dthu - tong;
                            dt_tam.Rows[0][15] = Cthuvien.chuyen.SO_CSO(vat, 1);
                            dt_tam.Rows[0][13] = Cthuvien.chuyen.SO_CSO(tong, 1);
                        }
                        dt_tam.Rows[0][16] = Cthuvien.chuyen.SO_CSO(dthu, 1);
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        // The reads from dt_co come first in this block, so a missing customer
                        // record skips every write in it, including the spelled-out total in
                        // column 25.
                        dt_tam.Rows[0][17] = dt_co.Rows[0]["mst"].ToString();
                        dt_tam.Rows[0][18] = Cthuvien.chuyen.SO_CSO(tthue, 1);
                        dt_tam.Rows[0][19] = dt_co.Rows[0]["so_dt"].ToString();
                        dt_tam.Rows[0][20] = Cthuvien.chuyen.SO_CSO(cc_pp, 1);
                        dt_tam.Rows[0][21] = Cthuvien.chuyen.SO_CSO(ppnltn, 1);
                        dt_tam.Rows[0][22] = Cthuvien.chuyen.SO_CSO(ppnlqt, 1);

                        dt_tam.Rows[0][23] = Cthuvien.chuyen.SO_CSO(ctinhtt, 1);
                        dt_tam.Rows[0][24] = Cthuvien.chuyen.SO_CSO(cuochx, 1);

                        // For 750/751 the spelled-out amount and dthu itself are recalculated, and
                        // the new dthu feeds columns 44 and 45 below. For customer code VTC, dthu
                        // 1,320,000 becomes 1,200,000, then 1,000,000, which gives a deduction of
                        // 50,000 and a new dthu of 1,270,000. For other customers, (1,100,000 /
                        // 1.1 − ck_vat 50,000) × 1.1 gives 1,045,000.
                        if (p_nsd.ma_dvi == "750" || p_nsd.ma_dvi == "751")
                        {
                            if (ma_kh.Text == "VTC")
                            {
                                double tvtc = 0, tt2 = 0, tt3 = 0, tt4 = 0;
                                tt2 = dthu / 1.1;
                                tt3 = tt2 / 1.2;
                                tvtc = tt3 * 0.05;
                                tt4 = dthu - tvtc;
                                dthu = tt4;
                                dt_tam.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");

                            }
                            else
                            {
                                dthu = (dthu / 1.1) - ck_vat;
                                dthu = dthu * 1.1;
                                dt_tam.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");
                            }
                        }
                        else if (p_nsd.ma_dvi == "840" || p_nsd.ma_dvi == "841" || p_nsd.ma_dvi == "842")
                        {
                            // Units 840–842 spell out the row tong sum, read after any adjustment,
                            // plus a tenth, so 1,000,000 becomes 1,100,000.
                            double cities1 = 0, cities2 = 0, cities3 = 0;
                            cities1 = Cthuvien.bang.Fn_TIM_TONG(dt_dlieu, "tong");
                            cities2 = cities1 * 0.1;
                            cities3 = cities1 + cities2;
                            dt_tam.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", cities3.ToString(), "đồng");
                        }
                        else
                        {
                            dt_tam.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Columns 26–30 pass 2 as SO_CSO's second argument, where the other totals
                        // pass 1.
                        dt_tam.Rows[0][26] = Cthuvien.chuyen.SO_CSO(tconqt, 2);
                        dt_tam.Rows[0][27] = Cthuvien.chuyen.SO_CSO(pphiqt, 2);
                        dt_tam.Rows[0][28] = Cthuvien.chuyen.SO_CSO(vatqt, 2);
                        dt_tam.Rows[0][29] = Cthuvien.chuyen.SO_CSO(dthuqt, 2);
                        dt_tam.Rows[0][30] = Cthuvien.chuyen.SO_CSO(ttop, 2);
                        dt_tam.Rows[0][31] = Cthuvien.chuyen.SO_CSO(ttqd, 1);
                        dt_tam.Rows[0][32] = Cthuvien.chuyen.SO_CSO(ttcod, 1);
                        dt_tam.Rows[0][33] = Cthuvien.chuyen.SO_CSO(ttdt, 1);
                        dt_tam.Rows[0][34] = Cthuvien.chuyen.SO_CSO(cc_bs, 1);
                        dt_tam.Rows[0][35] = Cthuvien.chuyen.SO_CSO(cong_no, 1);
                        // Column 38 spells out cong_no, which is dthu before the 750/751 changes;
                        // those two units subtract ck_vat from it first.
                        if (p_nsd.ma_dvi == "750" || p_nsd.ma_dvi == "751")
                        {
                            double detta = cong_no - ck_vat;
                            dt_tam.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", detta.ToString(), "đồng");
                        }
                        else
                        {
                            dt_tam.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", cong_no.ToString(), "đồng");
                        }
                        dt_tam.Rows[0][36] = Cthuvien.chuyen.SO_CSO(vat_baogia, 1);
                        dt_tam.Rows[0][37] = Cthuvien.chuyen.SO_CSO(ttvat, 1);
                        dt_tam.Rows[0][39] = Cthuvien.chuyen.SO_CSO(cc_ppnl, 1);
                        // A failure reading lien_he stops this block after column 39, leaving cod
                        // and phi unset.
                        dt_tam.Rows[0][40] = dt_co.Rows[0]["lien_he"].ToString();
                        dt_tam.Rows[0][41] = ttcod_pu;
                        dt_tam.Rows[0][42] = phi;
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Columns 44 and 45 subtract the cod sum from dthu as it stands after the
                        // 750/751 recalculation.
                        dt_tam.Rows[0][43] = dt_co.Rows[0]["dchi_lh"].ToString();
                        dt_tam.Rows[0][44] = Cthuvien.chuyen.SO_CSO(dthu - ttcod_pu, 1);
                        dt_tam.Rows[0][45] = Cthuvien.chuyen.Fs_SO_CHU("VND", (dthu - ttcod_pu).ToString(), "đồng");
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // These reads have no local try, so a customer code with no record ends the
                    // whole report in the outer catch.
                    dt_tam.Rows[0][10] = dt_co.Rows[0]["so_dt"].ToString();
                    dt_tam.Rows[0][11] = dt_co.Rows[0]["mst"].ToString();
                    dt_tam.Rows[0][12] = dt_co.Rows[0]["lien_he"].ToString();
                    dt_tam.Rows[0][13] = Cthuvien.chuyen.SO_CSO(ttcod, 1);
                    dt_tam.Rows[0][14] = Cthuvien.chuyen.SO_CSO(ttdt, 1);
                    dt_tam.Rows[0][15] = Cthuvien.chuyen.Fs_SO_CHU("VND", dthu.ToString(), "đồng");
                }

                // The first three header cells are written for both layouts and take the raw text
                // of the date and customer fields.
                dt_tam.Rows[0][0] = ngay_d.Text;
                dt_tam.Rows[0][1] = ngay_c.Text;
                dt_tam.Rows[0][2] = ma_kh.Text;

                try
                {
                    // Name and address prefixes depend on the unit. Units 740/741 and 760/761 also
                    // overwrite the mst and ngay_d cells by name, replacing the raw values, and
                    // the later if-statements may overwrite ngay_d again for their units.
                    if (p_nsd.ma_dvi == "740" || p_nsd.ma_dvi == "741")
                    {
                        dt_tam.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt_co.Rows[0]["ten"].ToString();
                        dt_tam.Rows[0][4] = "Địa chỉ (Address): " + dt_co.Rows[0]["dchi"].ToString();
                        dt_tam.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt_co.Rows[0]["mst"].ToString();
                        dt_tam.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (p_nsd.ma_dvi == "760" || p_nsd.ma_dvi == "761")
                    {
                        dt_tam.Rows[0][3] = "Kính gửi:" + dt_co.Rows[0]["ten"].ToString();
                        dt_tam.Rows[0][4] = "Địa chỉ:" + dt_co.Rows[0]["dchi"].ToString();
                        dt_tam.Rows[0]["mst"] = "MST:" + dt_co.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        dt_tam.Rows[0][3] = dt_co.Rows[0]["ten"].ToString();
                        dt_tam.Rows[0][4] = dt_co.Rows[0]["dchi"].ToString();
                    }
                    if (p_nsd.ma_dvi == "170" || p_nsd.ma_dvi == "171")
                    {
                        dt_tam.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (p_nsd.ma_dvi == "180" || p_nsd.ma_dvi == "181" || p_nsd.ma_dvi == "182")
                    {
                        dt_tam.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (p_nsd.ma_dvi == "760" || p_nsd.ma_dvi == "761")
                    {
                        dt_tam.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }
                    // The report date is written last in this try, so if dt_co has no rows it
                    // stays empty. Unit 320 below overwrites it in any case.
                    dt_tam.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch
                {
                }

                if (p_nsd.ma_dvi == "320")
                {
                    dt_tam.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                if (p_nsd.ma_dvi == "802")
                {
                    try
                    {
                        // ngay_c is read as two-digit day, month at position 3 and four-digit year
                        // at position 6. A text shorter than ten characters throws, which leaves
                        // ngay_bc as set earlier.
                        string pddmyy = ngay_c.Text.ToString();
                        dt_tam.Rows[0]["ngay_bc"] = "ngày " + (pddmyy.Substring(0, 2).ToString() + " tháng " + pddmyy.Substring(3, 2).ToString() + " năm " + pddmyy.Substring(6, 4).ToString());
                    }
                    catch { }
                }
                
                try
                {
                    // The unit name and address come from p_nsd rather than the customer record,
                    // so they are set even when dt_co is empty. The ten_tat read comes last, so
                    // its failure leaves columns 6–8 in place.
                    dt_tam.Rows[0][6] = p_nsd.ten_dvi;
                    dt_tam.Rows[0][7] = p_nsd.dchi_dvi;
                    if (p_nsd.ma_dvi == "750")
                    {
                        dt_tam.Rows[0][8] = "Cước phát sinh từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else
                    {
                        dt_tam.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    }
                    dt_tam.Rows[0][9] = dt_co.Rows[0]["ten_tat"].ToString();
                }
                catch { }

                if (p_nsd.ma_dvi == "802" || p_nsd.ma_dvi == "803")
                {
                    try
                    {
                        dt_tam.Rows[0]["dien_thoai"] = dt_co.Rows[0]["dien_thoai"].ToString();
                    }
                    catch { }
                }

                // AcceptChanges marks the header row as unchanged before it joins the DataSet.
                dt_tam.AcceptChanges();
                ds.Tables.Add(dt_tam);
                // The template name starts as "cong_no" and is replaced by ten_bc from the first
                // PBP_KIEU_BC row when that lookup succeeds. A dr_mau index other than 0 or −1 is
                // appended, so index 2 gives name_2. The extension, .xml or .rpt, is added per
                // layout.
                string ten_mau = "cong_no";
                try
                {
                    DataTable dt_mau = Cthuvien.dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    ten_mau = dt_mau.Rows[0]["ten_bc"].ToString();

                }
                catch
                {

                }
                try
                {
                    string b_kbc = dr_mau.SelectedIndex.ToString();
                    if (b_kbc != "0" & b_kbc != "-1")
                    {
                        ten_mau = ten_mau + "_" + b_kbc;
                    }

                }
                catch { }
                string ten_new = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        // xoay, xoay_doc and zoom are parsed in that order from p_nsd's ten_db,
                        // ten_dbo and ip. A failed parse leaves that value and any after it at 0.
                        // cao is 20 only for unit 530.
                        float xoay =0 ;
                        float xoay_doc = 0;
                        float zoom = 0;
                        float cao = 0;
                        try
                        {
                            xoay = float.Parse(p_nsd.ten_db);
                            xoay_doc = float.Parse(p_nsd.ten_dbo);
                            zoom = float.Parse(p_nsd.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            string ten_sv = p_nsd.ten_sv;
                            // Two specific template names swap the ten_sv value passed on to the
                            // exporter.
                            if (ten_mau == "DT_KH_CT_231_1") ten_sv = "az.png";
                            if (ten_mau == "DT_KH_CT_101_1") ten_sv = "TDT.png";
                            if (p_nsd.ma_dvi == "530")
                            {
                                cao = 20;
                            }

                            // Unit 520 goes through InputExcel_goc and every other unit through
                            // InputExcelUrl, both given "output/" and ten_new by ref. Exceptions
                            // from either are swallowed here, so the MessageBox in the enclosing
                            // catch never shows them.
                            if (p_nsd.ma_dvi == "520")
                                c_excelmau.InputExcel_goc(ds, ten_mau + ".xml", "output/", ref ten_new, ten_sv, xoay, xoay_doc, zoom, cao);
                            else
                                c_excelmau.InputExcelUrl(ds, ten_mau + ".xml", "output/", ref ten_new, ten_sv, xoay, xoay_doc, zoom, cao);
                            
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
                    // The non-E layout opens BC_KT on the .rpt template with the same two-table
                    // DataSet.
                    BC_KT bc_ps = new BC_KT(ds, ten_mau + ".rpt", "");
                    bc_ps.Show();
                }


            }
            catch (Exception)
            {
                // Any exception not handled locally, such as a short ngay_ht or a missing customer
                // record in the narrow layout, shows this fixed message instead of the exception
                // text.
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }

    }
}
