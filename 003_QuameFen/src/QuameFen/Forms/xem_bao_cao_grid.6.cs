/*
 * Builds four printable reports on this form from stored-procedure results: a staff revenue
 * statement, a partner debt statement, and two province dispatch lists. Each method reads its
 * filters from form controls and the session record returned by Fse_KTRA, then loads detail rows
 * through dbsql. It puts those rows in a DataSet as table "BK" and adds a one-row header table
 * "CH" whose cells are mostly filled by column position. It then picks a template name, which is
 * either a fixed default or a name looked up through PBP_KIEU_BC. When the mode argument is "E" it
 * exports with c_excelmau.InputExcel to "output/" using the .xml template; any other mode opens a
 * BC_KT form with the .rpt template.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using transporter.Classes;
using static Cthuvien.se;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {

        #region cac ham 


        /// <summary>
        /// Builds the detail-and-summary revenue report for the staff code in ma_cbo over the
        /// ngay_d to ngay_c range. Most steps sit inside their own empty catch, so a failing step
        /// leaves its header cells blank and the method carries on. A failure outside those inner
        /// blocks, such as an empty result or a short date string, ends up in the outer catch,
        /// which shows the "no data" message and produces no report.
        /// </summary>
        private  void cong_no_nvkd(string b_kieu)
        {
            try
            {
                DataSet ds5 = new DataSet();
                DataTable dt5 = new DataTable();

                // The session record supplies the unit code, the unit name and address, and the
                // numbers parsed for the Excel export further down.
                se_nsd vtai2 = Fse_KTRA();
                // Both dates are converted with chuyen.CNG_SO before being passed, and the staff
                // code goes in as entered.
                dt5 = dbsql.Fdt_LKE(new object[] {
                            chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text}, "VTAI_BC_DT_CT_NVKD");
                string ngay = ""; ;
                double tong_kl = 0, tong_dvu = 0, tong_p_ko_xd = 0;
                double tong_vat = 0, tong_ps = 0, tong_dthu = 0, tong_pxd = 0, tong_ppnl = 0;
                double tong_xoa_ppxd = 0, tong_cuoc_qt = 0;
                double tong_p_nh = 0, tong_dt6 = 0, tong_dt5 = 0, tong_ma = 0, tong_ppnl_tn = 0, tong_ppnl_qt = 0,tong_tkhac=0;
                double c10 = 0, c1 = 0, c2 = 0, c3 = 0, c4 = 0, c5 = 0, c6 = 0, tong_c = 0;
                // Every total below is a column sum over all returned rows taken through
                // bang.Fn_TIM_TONG. The sums are taken before the loop changes stt and ngay_ht,
                // and neither of those columns is summed.
                tong_kl = bang.Fn_TIM_TONG(dt5, "kluong");
                c1 = bang.Fn_TIM_TONG(dt5, "cuoc_chinh");
                c4 = bang.Fn_TIM_TONG(dt5, "cuoc_chinh_tt");
                c3 = bang.Fn_TIM_TONG(dt5, "cuoc_hx");
                c2 = bang.Fn_TIM_TONG(dt5, "phu_phi");
                c10 = bang.Fn_TIM_TONG(dt5, "tong");
                c5 = bang.Fn_TIM_TONG(dt5, "ppnl");
                c6 = bang.Fn_TIM_TONG(dt5, "vat");
                // Math.Round without a mode rounds halves to even, so a fee sum of 2.5 becomes 2
                // and 3.5 becomes 4.
                double c7 = Math.Round(bang.Fn_TIM_TONG(dt5, "phi"));
                tong_dthu = bang.Fn_TIM_TONG(dt5, "dthu"); ;
                tong_ppnl_tn = bang.Fn_TIM_TONG(dt5, "ppnl_tn");;
                tong_ppnl_qt= bang.Fn_TIM_TONG(dt5, "ppnl_qt");

                // tong_c is main charge plus ppnl plus surcharge, and tong_c1 leaves out ppnl. For
                // example, c1 = 1000, c5 = 200 and c2 = 300 give 1500 and 1300. They go into
                // header columns 18 and 20.
                tong_c = c1 + c5 + c2;
                double tong_c1 = c1 + c2;
                tong_cuoc_qt = bang.Fn_TIM_TONG(dt5, "tong_cuoc_qt"); ;
                tong_ppnl = bang.Fn_TIM_TONG(dt5, "p_phi_qt"); ;
                tong_tkhac = bang.Fn_TIM_TONG(dt5, "vat_qt"); ;
                tong_ps = bang.Fn_TIM_TONG(dt5, "dthu_qt"); ;
                tong_pxd = bang.Fn_TIM_TONG(dt5, "tong_phi_qt");
                tong_xoa_ppxd = bang.Fn_TIM_TONG(dt5, "tong_phi_qd");
                tong_ma = bang.Fn_TIM_TONG(dt5, "cod");
                // Ten percent of the converted fee total, rounded half to even. For example, 12345
                // gives 1234.5, which rounds to 1234, so thuesuat becomes 13579.
                double vat = Math.Round(tong_xoa_ppxd * 0.1, 0);
                double thuesuat = tong_xoa_ppxd + vat;
                // Renumbers the rows in place and turns ngay_ht from an eight-character
                // year-month-day string into day/month/year. A value shorter than eight characters
                // makes Substring throw, and the outer catch then handles it.
                for (int t = 0; t < dt5.Rows.Count; t++)
                {
                    // Rows with an empty so_hieu keep their existing stt and are not counted.
                    // Every other row gets the next sequence number. For example, so_hieu values
                    // "A", "", "B" give stt 1, unchanged, 2, and tong_dvu ends at 2.
                    if (dt5.Rows[t]["so_hieu"].ToString() == "")
                    {
                        dt5.Rows[t]["stt"] = dt5.Rows[t]["stt"];

                    }
                    else
                    {
                        dt5.Rows[t]["stt"] = tong_dvu + 1;
                        tong_dvu = tong_dvu + 1;
                    }

                    ngay = dt5.Rows[t]["ngay_ht"].ToString();
                    dt5.Rows[t]["ngay_ht"] = ngay.Substring(6, 2) + "/" + (ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4));
                }

                tong_vat = bang.Fn_TIM_TONG(dt5, "cc_bs");
                // Divides by 11 and rounds halves away from zero. For an amount that already
                // includes a tenth on top, this takes out that tenth: 1,100,000 gives 100,000, and
                // tong_dt5 becomes 1,000,000.
                tong_p_nh = Math.Round(tong_dthu / 11, 0, MidpointRounding.AwayFromZero);
                tong_dt6 = tong_dthu;
                tong_dt5 = tong_dt6 - tong_p_nh;
                tong_p_ko_xd = bang.Fn_TIM_TONG(dt5, "cc_ppnl");

                DataTable dt_nsd9;

                // The copy is made after the loop, so the BK table carries the new stt numbers and
                // the reformatted dates.
                DataTable dt3 = dt5.Copy();
                dt3.TableName = "BK";
                ds5.Tables.Add(dt3);
                dt_nsd9 = new DataTable();
                DataTable dt1 = new DataTable();
                object[] pas6;
                pas6 = new object[]
                {

                    ma_cbo.Text
                };
                try
                {
                    // The lookup by staff code provides the "ten" and "lien_he" values. Only its
                    // first row is ever read.
                    dt_nsd9 = dbsql.Fdt_LKE(pas6, "VTAI_MA_NSD_XEM");
                    // The header table's column order is a contract: the cells are written later
                    // by index 0 to 45 in exactly this Add order. Inserting or moving a column
                    // shifts every later index.
                    dt1.TableName = "CH";
                    dt1.Columns.Add("ngay_d", typeof(string));
                    dt1.Columns.Add("ngay_c", typeof(string));
                    dt1.Columns.Add("ma_kh", typeof(string));
                    dt1.Columns.Add("ten_kh", typeof(string));
                    dt1.Columns.Add("dchi", typeof(string));
                    dt1.Columns.Add("ngay_bc", typeof(string));
                    dt1.Columns.Add("ten_cty", typeof(string));
                    dt1.Columns.Add("dchi_cty", typeof(string));
                    dt1.Columns.Add("ngaybc", typeof(string));
                    dt1.Columns.Add("ten_tat", typeof(string));
                    dt1.Columns.Add("kluong", typeof(string));
                    dt1.Columns.Add("cuoc_chinh", typeof(string));
                    dt1.Columns.Add("phu_phi", typeof(string));
                    dt1.Columns.Add("tong", typeof(string));
                    dt1.Columns.Add("ppnl", typeof(string));
                    dt1.Columns.Add("vat", typeof(string));
                    dt1.Columns.Add("dthu", typeof(string));
                    dt1.Columns.Add("mst", typeof(string));
                    dt1.Columns.Add("tong_phi", typeof(string));
                    dt1.Columns.Add("so_dt", typeof(string));
                    dt1.Columns.Add("tong_cc_pp", typeof(string));
                    dt1.Columns.Add("ppnl_tn", typeof(string));
                    dt1.Columns.Add("ppnl_qt", typeof(string));
                    dt1.Columns.Add("cuoc_chinh_tt", typeof(string));
                    dt1.Columns.Add("cuoc_hx", typeof(string));
                    dt1.Columns.Add("dthu_chu", typeof(string));
                    dt1.Columns.Add("tong_cuoc_qt", typeof(string));
                    dt1.Columns.Add("p_phi_qt", typeof(string));
                    dt1.Columns.Add("vat_qt", typeof(string));
                    dt1.Columns.Add("dthu_qt", typeof(string));
                    dt1.Columns.Add("tong_phi_qt", typeof(string));
                    dt1.Columns.Add("tong_phi_qd", typeof(string));
                    dt1.Columns.Add("tong_vat_xl", typeof(string));
                    dt1.Columns.Add("tong_dt_xl", typeof(string));
                    dt1.Columns.Add("tong_cc_bs", typeof(string));
                    dt1.Columns.Add("dt_lam_tron", typeof(string));
                    dt1.Columns.Add("phi_lam_tron", typeof(string));
                    dt1.Columns.Add("vat_lam_tron", typeof(string));
                    dt1.Columns.Add("dt_lam_tron_chu", typeof(string));
                    dt1.Columns.Add("tong_cc_ppnl", typeof(string));
                    dt1.Columns.Add("lien_he", typeof(string));
                    dt1.Columns.Add("cod", typeof(string));
                    dt1.Columns.Add("phi", typeof(string));
                    dt1.Columns.Add("dchi_lh", typeof(string));
                    dt1.Columns.Add("tong_dt_cod", typeof(string));
                    dt1.Columns.Add("tong_dt_cod_chu", typeof(string));
                }
                catch
                {

                }
                // The single header row must exist before any indexed writes into it.
                dt1.Rows.Add();
                try
                {
                    // Indices 10 to 16 map to kluong through dthu. Column 16 receives tong_dthu
                    // before the unit-specific adjustment below.
                    dt1.Rows[0][10] = chuyen.SO_CSO(tong_kl, 1);
                    dt1.Rows[0][11] = chuyen.SO_CSO(c1, 1);
                    dt1.Rows[0][12] = chuyen.SO_CSO(c2, 1);
                    dt1.Rows[0][13] = chuyen.SO_CSO(c10, 1);
                    dt1.Rows[0][14] = chuyen.SO_CSO(c5, 1);
                    dt1.Rows[0][15] = chuyen.SO_CSO(c6, 1);
                    dt1.Rows[0][16] = chuyen.SO_CSO(tong_dthu, 1);
                }
                catch
                {
                }
                try
                {
                    // If the staff lookup returned no rows, this line throws. That skips the rest
                    // of the block, including the amount in words in column 25 and any tong_dthu
                    // adjustment.
                    dt1.Rows[0][17] = dt_nsd9.Rows[0]["ten"].ToString();
                    dt1.Rows[0][18] = chuyen.SO_CSO(tong_c, 1);
                    dt1.Rows[0][19] = dt_nsd9.Rows[0]["ten"].ToString();
                    dt1.Rows[0][20] = chuyen.SO_CSO(tong_c1, 1);
                    dt1.Rows[0][21] = chuyen.SO_CSO(tong_ppnl_tn, 1); ;
                    dt1.Rows[0][22] = chuyen.SO_CSO(tong_ppnl_qt, 1);
                    dt1.Rows[0][23] = chuyen.SO_CSO(c4, 1);
                    dt1.Rows[0][24] = chuyen.SO_CSO(c3, 1);
                    // For unit codes "750" and "751", tong_dthu is recomputed before it is written
                    // in words. The adjusted value also feeds columns 44 and 45 further down,
                    // while column 16 keeps the original sum.
                    if (vtai2.ma_dvi == "750" || vtai2.ma_dvi == "751")
                    {

                        if (ma_kh.Text == "VTC")
                        {
                            double tong_all = 0, tong_1 = 0, tong_vattc = 0, tong_at = 0;
                            // Takes out a tenth, then a further factor of 1.2, and subtracts 5% of
                            // what is left from the original. For example, 1,320,000 gives
                            // 1,200,000, then 1,000,000, then a deduction of 50,000, leaving
                            // 1,270,000.
                            tong_1 = tong_dthu / 1.1;
                            tong_vattc = tong_1 / 1.2;
                            tong_all = tong_vattc * 0.05;
                            tong_at = tong_dthu - tong_all;
                            tong_dthu = tong_at;
                            dt1.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng"); ;
                        }
                        else
                        {
                            tong_dthu = tong_dthu / 1.1;
                            tong_dthu = tong_dthu * 1.1;
                            dt1.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng");
                        }

                    }
                    else
                    {
                        dt1.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng");

                    }
                }
                catch
                {

                }

                try
                {
                    // Columns 26 to 30 are formatted with 2 as the second SO_CSO argument, where
                    // the other numeric cells here use 1.
                    dt1.Rows[0][26] = chuyen.SO_CSO(tong_cuoc_qt, 2);
                    dt1.Rows[0][27] = chuyen.SO_CSO(tong_ppnl, 2);
                    dt1.Rows[0][28] = chuyen.SO_CSO(tong_tkhac, 2);
                    dt1.Rows[0][29] = chuyen.SO_CSO(tong_ps, 2);
                    dt1.Rows[0][30] = chuyen.SO_CSO(tong_pxd, 2);
                   
                        dt1.Rows[0][31] = chuyen.SO_CSO(tong_xoa_ppxd, 1); ;
                    
                    dt1.Rows[0][32] = chuyen.SO_CSO(vat, 1);
                    dt1.Rows[0][33] = chuyen.SO_CSO(thuesuat, 1);
                    dt1.Rows[0][34] = chuyen.SO_CSO(tong_vat, 1);
                    dt1.Rows[0][35] = chuyen.SO_CSO(tong_dt6, 1);
                    dt1.Rows[0][36] = chuyen.SO_CSO(tong_dt5, 1);
                    dt1.Rows[0][37] = chuyen.SO_CSO(tong_p_nh, 1);
                    dt1.Rows[0][38] = chuyen.Fs_SO_CHU("VND", tong_dt6.ToString(), "đồng");
                    dt1.Rows[0][39] = chuyen.SO_CSO(tong_p_ko_xd, 1);
                    dt1.Rows[0][40] = dt_nsd9.Rows[0]["lien_he"].ToString();
                    // cod and fee totals are stored as raw doubles rather than through SO_CSO. The
                    // string-typed columns hold their default text form.
                    dt1.Rows[0][41] = tong_ma;
                    dt1.Rows[0][42] = c7;
                }
                catch
                {

                }
                try
                {
                    dt1.Rows[0][43] = dt_nsd9.Rows[0]["ten"].ToString();
                    // Revenue net of the cod total, written as a number and in words. It uses
                    // tong_dthu as it stands after any adjustment for units "750" and "751".
                    dt1.Rows[0][44] = chuyen.SO_CSO(tong_dthu - tong_ma, 1);
                    dt1.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (tong_dthu - tong_ma).ToString(), "đồng");
                }
                catch
                {

                }
                dt1.Rows[0][0] = ngay_d.Text;
                dt1.Rows[0][1] = ngay_c.Text;
                dt1.Rows[0][2] = dt_nsd9.Rows[0]["ten"].ToString();
                try
                {
                    dt1.Rows[0][3] = dt_nsd9.Rows[0]["ten"].ToString();
                    dt1.Rows[0][4] = dt_nsd9.Rows[0]["ten"].ToString();
                    dt1.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch
                {

                }
                try
                {
                    dt1.Rows[0][6] = vtai2.ten_dvi;
                    dt1.Rows[0][7] = vtai2.dchi_dvi;
                    dt1.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    dt1.Rows[0][9] = dt_nsd9.Rows[0]["ten"].ToString();
                }
                catch
                {

                }
                // The header is added as the second table, after BK.
                dt1.AcceptChanges();
                ds5.Tables.Add(dt1);

                // The template name gets the selected sample index as a suffix unless index 0 is
                // selected. For example, index 2 gives "doanh_thu_nvkd_ct_230_2".
                string bcao_kieu5 = "doanh_thu_nvkd_ct_230";
                try
                {
                    string tgian = dr_mau.SelectedIndex.ToString();
                    if (tgian != "0")
                    {
                        bcao_kieu5 = bcao_kieu5 + "_" + tgian;
                    }
                }
                catch
                { }
                string tentap = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float a1 = 0;
                        float a2 = 0;
                        float a3 = 0;
                        float a4 = 0;
                        try
                        {
                            // The parses run in order, so the first failure leaves it and the
                            // later values at 0. a4 is never set and always goes out as 0.
                            a1 = float.Parse(vtai2.ten_db);
                            a2 = float.Parse(vtai2.ten_dbo);
                            a3 = float.Parse(vtai2.ip);
                        }
                        catch { }
                        try
                        {
                            string sv = vtai2.ten_sv;
                            if (bcao_kieu5 == "DT_KH_CT_231_1")
                                sv = "az.png";
                            if (bcao_kieu5 == "DT_KH_CT_101_1")
                                sv = "TDT.png";
                            // Export errors are swallowed by the empty catch just below, so a
                            // failed export shows nothing.
                            c_excelmau.InputExcel(ds5, bcao_kieu5 + ".xml", "output/", ref tentap, sv, a1, a2, a3, a4);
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

                    // Modes other than "E" pass the same DataSet and the .rpt name to a new BC_KT
                    // and show it.
                    BC_KT bc1 = new BC_KT(ds5, bcao_kieu5 + ".rpt", "");
                    bc1.Show();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }
        
        /// <summary>
        /// Builds the debt statement for the partner code in ma_dtac over the date range, filtered
        /// by the service text in dvu. A failed detail query shows its message and returns. After
        /// the partner-code check, any exception is absorbed by the empty outer catch, and nothing
        /// is shown.
        /// </summary>
        private void cong_no_dtac(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt50 = new DataTable();

            object[] paz3 = new object[] {chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_dtac.Text,
                dvu.Text };
            string ngay = "";
            try
            {
                dt = dbsql.Fdt_LKE(paz3, "CPN_BC_CONG_NO_CTIET_DTAC_1");// CT KL tong hop
            }
            catch (Exception ea)
            {
                MessageBox.Show(ea.Message);
                return;
            }
            // The copy is taken before the loop below, so the BK table holds the rows as returned.
            // The renumbering and date reformatting change only dt.
            dt50 = dt.Copy();
            for (int t = 0; t < dt.Rows.Count; t++)
            {


                dt.Rows[t]["stt"] = t + 1;
                ngay = dt.Rows[t]["ngay_ht"].ToString();
                // An ngay_ht value shorter than eight characters throws here, and no surrounding
                // try catches it in this method.
                dt.Rows[t]["ngay_ht"] = ngay.Substring(6, 2) + "/" + (ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4));
            }
            dt50.TableName = "BK";
            ds.Tables.Add(dt50);

            // An empty partner code stops with a prompt before the header is built.
            if (ma_dtac.Text == "")
            {
                MessageBox.Show("Nhập mã đối tác");
                return;
            }
            try
            {
                DataTable dt_nsd2;

                DataTable dt1 = new DataTable();

                object[] pas5;
                pas5 = new object[]
                   {

                        ma_dtac.Text
                   };

                // The partner lookup supplies the name and address. If it has no rows, those two
                // cells stay blank and the rest still runs.
                dt_nsd2 = dbsql.Fdt_LKE(pas5, "CPN_MA_KH_CTIET");

                dt1.Columns.Add("ngay_d", typeof(string));
                dt1.Columns.Add("ngay_c", typeof(string));
                dt1.Columns.Add("ma_kh", typeof(string));
                dt1.Columns.Add("ten_kh", typeof(string));
                dt1.Columns.Add("dchi", typeof(string));
                dt1.Columns.Add("ngay_bc", typeof(string));
                dt1.Columns.Add("ten_cty", typeof(string));

                se_nsd vtai21 = Fse_KTRA();
                if (vtai21.ma_dvi == "750")
                {
                    dt1.Columns.Add("ghi_chu", typeof(string));
                }


                dt1.Rows.Add();

                dt1.Rows[0][0] = ngay_d.Text;
                dt1.Rows[0][1] = ngay_c.Text;
                dt1.Rows[0][2] = ma_dtac.Text;
                try
                {
                    dt1.Rows[0][3] = dt_nsd2.Rows[0]["ten"].ToString();
                    dt1.Rows[0][4] = dt_nsd2.Rows[0]["dchi"].ToString();
                }
                catch
                {
                }

                dt1.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                dt1.Rows[0][6] = vtai21.ten_dvi;
                if (vtai21.ma_dvi == "750")
                {
                    // Partner "EMS" gets a fixed note in ghi_chu, and every other partner gets an
                    // empty string.
                    if (ma_dtac.Value.ToString() == "EMS")
                    {
                        dt1.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                    }
                    else
                    {
                        dt1.Rows[0]["ghi_chu"] = "";
                    }
                }
                dt1.AcceptChanges();
                dt1.TableName = "CH";
                ds.Tables.Add(dt1);
                string bdf3 = "cong_no_dtac";

                try
                {
                    // Looks up the template name under the key "CONG_NO_DTAC". If the call fails
                    // or returns no row, the default "cong_no_dtac" is kept.
                    DataTable dt4 = dbsql.Fdt_LKE("CONG_NO_DTAC", "PBP_KIEU_BC");
                    bdf3 = dt4.Rows[0]["ten_bc"].ToString();
                }
                catch
                {

                }

                string tentap = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float m1 = 0;
                        float m2 = 0;
                
                        try
                        {
                            // Either parse failing leaves the remaining value at 0. The last two
                            // export numbers are always 0 here.
                            m1 = float.Parse(vtai21.ten_db);
                            m2 = float.Parse(vtai21.ten_dbo);
                        }
                        catch { }
                        c_excelmau.InputExcel(ds, bdf3 + ".xml", "output/", ref tentap, vtai21.ten_sv, m1, m2, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT bc1 = new BC_KT(ds, bdf3 + ".rpt", "");
                    bc1.Show();

                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Builds the outgoing province list for the province in tinh_den. When b_so_cot is 2 the
        /// detail rows are laid out in two side-by-side columns; any other value leaves them as
        /// returned.
        /// </summary>
        private  void bd3_tinh(string b_kieu, int b_so_cot)
        {
            DataSet ds = new DataSet();
            DataSet s1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            int so_tui = 0;
            try
            {
                // A non-numeric bag number falls back to 0.
                so_tui = int.Parse(tui_so.Text);
            }
            catch
            {

            }
            // The province text is turned into a code by TRAN_KT.ma_tinh_bchinh, and that code is
            // used for the query, the permission check and the name lookup.
            string ma_tinh = TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            string thoi_gian = "";

            // A hidden time picker sends "-1" in place of a time value.
            if (gio.Visible)
                thoi_gian = gio.Value.ToString();
            else
                thoi_gian = "-1";

            se_nsd vtai = Fse_KTRA();

            // Under unit "370", a user whose nsd is "HCM" may only query province code "700000".
            // Any other code stops with a message.
            if (vtai.ma_dvi == "370")
            {

                if (vtai.nsd == "HCM" & ma_tinh != "700000")
                {
                    MessageBox.Show("Loi:khong vuot quyen:loi");
                    return;
                }

            }
            // When ngay_c is hidden, the range collapses to the single start date.
            int ngay_ht = chuyen.CNG_SO(ngay_d.Text);
            int ngay_ht2 = ngay_ht;
            if (ngay_c.Visible)
            {
                ngay_ht2 = chuyen.CNG_SO(ngay_c.Text);
            }

            object[] pas = new object[]
                    {
                        ma_tinh,
                        ngay_ht,
                        ngay_ht2,
                        so_tui,
                        thoi_gian,
                        dich_vu.Value.ToString(),

                        loai_bp.Value.ToString(),
                    };


            try
            {

                // Only the first table of the returned DataSet is used. An empty result or a query
                // failure shows a message and returns before any report is built.
                s1 = dbsql.Fds_LKE(pas, "CPN_BK_TINH");
                dt = s1.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            DataTable dtx = new DataTable();
            if (b_so_cot == 2)
            {
                dtx.Columns.Add("stt", typeof(string));
                dtx.Columns.Add("so_hieu", typeof(string));
                dtx.Columns.Add("ma_kh", typeof(string));
                dtx.Columns.Add("kluong", typeof(string));
                dtx.Columns.Add("ghi_chu", typeof(string));


                dtx.Columns.Add("stt_1", typeof(string));
                dtx.Columns.Add("so_hieu_1", typeof(string));
                dtx.Columns.Add("ma_kh_1", typeof(string));
                dtx.Columns.Add("kluong_1", typeof(string));
                dtx.Columns.Add("ghi_chu_1", typeof(string));

                double tong_so_chan = dt.Rows.Count / 2.0;
                int tong_so_nguyen = (int)(Math.Floor(tong_so_chan));
                for (int t = 0; t < tong_so_nguyen; t++)
                {
                    DataRow dr1 = dtx.NewRow();
                    dr1[0] = t + 1;
                    dr1[1] = dt.Rows[t][0].ToString();
                    dr1[2] = dt.Rows[t][1].ToString();
                    dr1[3] = dt.Rows[t][2].ToString();
                    dr1[4] = dt.Rows[t][3].ToString();

                    dr1[5] = t + tong_so_nguyen + 1;
                    dr1[6] = dt.Rows[t + tong_so_nguyen][0].ToString();
                    dr1[7] = dt.Rows[t + tong_so_nguyen][1].ToString();
                    dr1[8] = dt.Rows[t + tong_so_nguyen][2].ToString();
                    dr1[9] = dt.Rows[t + tong_so_nguyen][3].ToString();

                    dtx.Rows.Add(dr1);
                    dtx.AcceptChanges();
                }

                // An odd count adds one more line holding only the last source row on the right,
                // numbered with the total count, while its left cells stay empty. With 7 rows this
                // puts row 6 as number 7; with 1 row the loop adds nothing, and this line alone
                // shows it as number 1.
                if (tong_so_nguyen < Math.Ceiling(tong_so_chan))
                {
                    DataRow dr1 = dtx.NewRow();

                    dr1[5] = dt.Rows.Count;
                    dr1[6] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                    dr1[7] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                    dr1[8] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                    dr1[9] = dt.Rows[dt.Rows.Count - 1][3].ToString();

                    dtx.Rows.Add(dr1);
                    dtx.AcceptChanges();
                }
                dt2 = dtx.Copy();
            }
            else
            {
                dt2 = dt.Copy();
            }

            dt2.TableName = "BK";
            ds.Tables.Add(dt2);

            // The province-name lookup itself is not guarded. Only reading its first cell falls
            // back to an empty name.
            DataTable dt3 = dbsql.Fdt_LKE(ma_tinh, "CPN_MA_TINH_TEN");
            DataTable dt17 = new DataTable();
            dt17.TableName = "CH";
            dt17.Columns.Add("tinh", typeof(string));
            dt17.Columns.Add("tong", typeof(string));
            dt17.Columns.Add("ngay_ht", typeof(string));
            dt17.Columns.Add("ten_dvi", typeof(string));
            dt17.Columns.Add("ten_bc", typeof(string));
            dt17.Columns.Add("tong_kl", typeof(string));

            dt17.Rows.Add();
            try
            {
                dt17.Rows[0][0] = dt3.Rows[0][0].ToString();

            }
            catch
            {
                dt17.Rows[0][0] = "";
            }
            // The count and the weight total come from the source rows, not from the paired
            // two-column lines.
            dt17.Rows[0][1] = dt.Rows.Count;
            dt17.Rows[0][2] = ngay_d.Text;
            dt17.Rows[0][3] = vtai.ten_dvi;
            dt17.Rows[0][4] = "BẢN KÊ ĐI TỈNH";
            dt17.Rows[0][5] = bang.Fn_TIM_TONG(dt, "kluong");

            ds.Tables.Add(dt17);
            string ketxuat = "bd3";
            try
            {
                // Uses the template key "BD3_TINH" with the default "bd3", the same pair used by
                // bd3_tinh_hk.
                DataTable dt4 = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                ketxuat = dt4.Rows[0]["ten_bc"].ToString();

            }
            catch
            {

            }

            string tentap = "";
            if (b_kieu == "E")
            {
                try
                {
                    float a1 = 0;
                    float a2 = 0;
                   
                    try
                    {
                        a1 = float.Parse(vtai.ten_db);
                        a2 = float.Parse(vtai.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, ketxuat + ".xml", "output/", ref tentap, vtai.ten_sv, a1, a2, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT bc1 = new BC_KT(ds, ketxuat + ".rpt", "");
                bc1.Show();
            }
        }
        /// <summary>
        /// Builds the air dispatch list for the province in tinh for the single date in ngay_d. The
        /// steps follow bd3_tinh, minus the two-column layout, and the header adds piece and weight
        /// totals.
        /// </summary>
        private void bd3_tinh_hk(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet s1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            int so_tui = 0;
            try
            {
                so_tui = int.Parse(tui_so.Text);
            }
            catch
            {

            }
            // After the code lookup, "HCM" and "DNG" results are replaced by "700000" and
            // "550000". This happens before the permission check and before the query.
            string  tinhden = TRAN_KT.ma_tinh_bchinh(tinh.Text);
            if (tinhden== "HCM") tinhden = "700000";
            if (tinhden == "DNG") tinhden = "550000";
            string thoigian = "0";

            if (gio.Visible)
                thoigian = gio.Value.ToString();
            else
                thoigian = "-1";
            se_nsd vtai = Fse_KTRA();
            if (vtai.ma_dvi == "370")
            {

                if (vtai.nsd == "HCM" & tinhden != "700000")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }

            }
            object[] pas = new object[]
                   {
                        tinhden,
                         chuyen.CNG_SO(ngay_d.Text),
                        so_tui,
                        thoigian,
                        dich_vu.Value.ToString(),
                        loai_bp.Value.ToString(),
                   };
            try
            {

                // As in bd3_tinh, an empty first table or a query failure shows a message and
                // returns.
                s1 = dbsql.Fds_LKE(pas, "CPN_TINH_CTHU_NGAY_TUI_1");
                dt = s1.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }


            dt2 = dt.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);

            DataTable dt3 = dbsql.Fdt_LKE(tinhden, "CPN_MA_TINH_TEN"); ;
            DataTable dt17 = new DataTable();

            dt17.Columns.Add("tinh", typeof(string));
            dt17.Columns.Add("tong", typeof(string));
            dt17.Columns.Add("ngay_ht", typeof(string));
            dt17.Columns.Add("ten_dvi", typeof(string));
            dt17.Columns.Add("ten_bc", typeof(string));
            dt17.Columns.Add("gio", typeof(string));
            dt17.Columns.Add("so_kien", typeof(string));
            dt17.Columns.Add("tong_txt", typeof(string));

            dt17.Rows.Add();
            // Piece count, weight and converted weight are summed over all rows and formatted
            // once, then reused in both the number cells and the summary sentence.
            string so_kien = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien"),0);
            string kluong = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong"),0);
            string kluong_qd = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_qd"),0);
            // This write is not inside a try. If the province-name lookup returns no rows, it
            // throws out of the method.
            dt17.Rows[0][0] = dt3.Rows[0][0].ToString();
            dt17.Rows[0][1] = kluong;
            dt17.Rows[0][2] = ngay_d.Text;
            dt17.Rows[0][3] = vtai.ten_dvi;
            dt17.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG";
            dt17.Rows[0][5] = gio.Text;
            dt17.Rows[0][6] = so_kien;
            // The line reads, for example, "Tổng 12 kiện, khối lượng 340 kg, quy đổi 360 kg",
            // built from the three formatted totals.
            dt17.Rows[0][7] = "Tổng " + so_kien + " kiện, khối lượng "+kluong+" kg, quy đổi "+ kluong_qd+" kg";
            dt17.TableName = "CH";

            ds.Tables.Add(dt17);
            string ketxuat = "bd3";
            try
            {
                DataTable dt4 = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                ketxuat = dt4.Rows[0]["ten_bc"].ToString();

            }
            catch
            {

            }

            string tentap = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float b1 = 0;
                    float b2 = 0;
                    
                    try
                    {
                        // A failed parse leaves that value, and any after it, at 0. The last two
                        // export numbers are always 0.
                        b1 = float.Parse(vtai.ten_db);
                        b2 = float.Parse(vtai.ten_dbo);
                    }
                    catch
                    { }
                    c_excelmau.InputExcel(ds, ketxuat + ".xml", "output/", ref tentap, vtai.ten_sv, b1, b2, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT bc1 = new BC_KT(ds, ketxuat + ".rpt", "");
                bc1.Show();
            }
        }
        #endregion
    }
}
