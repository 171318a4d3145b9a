/*
 * Builds reports from the form's input controls. Each of the four methods calls stored procedures
 * through dbsql and puts two tables into a new DataSet: the detail rows as "BK" and a one-row
 * header as "CH". The report templates look these tables up by those names. When the kind argument
 * is "E", the set goes to c_excelmau.InputExcel with an .xml template and the "output/" folder.
 * Any other kind opens a BC_KT viewer on the matching .rpt file. The session object from
 * se.Fse_KTRA supplies the unit code, unit name and template settings, and apart from the controls
 * the methods share no state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {

        #region Methods
        /// <summary>
        /// Builds the revenue detail report for the staff code in ma_cbo over the ngay_d to ngay_c
        /// range. Everything runs inside one try, so an exception not caught by an inner block
        /// shows only the generic "no data" message.
        /// </summary>
        private void cong_no_nvkd(string b_kieu)
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable Gdt_kh = new DataTable();
                DataTable dt_tg = new DataTable();
                se.se_nsd enb1 = se.Fse_KTRA();
                object[] obj1;
                // Both dates pass through chuyen.CNG_SO before they reach VTAI_BC_DT_CT_NVKD, in
                // the order the procedure expects: start date, end date, staff code.
                obj1 = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text };
                string v1 = "VTAI_BC_DT_CT_NVKD";
                Gdt_kh = dbsql.Fdt_LKE(obj1, v1);
                string ngay_ht;
                double so_kluong = 0;
                double so_cuoc_chinh = 0, so_cuoc_chinh_tt = 0, so_cuoc_tra = 0, so_phu_phi = 0, so_tong = 0, so_ppnl = 0, so_vat = 0, so_phi = 0, so_dthu = 0,so_ppnl_tn=0,so_ppnl_qt=0;
                double so_tong_phi = 0, so_tong_pp = 0,so_tong_qt=0,so_pphi_qt=0,so_vat_qt=0, so_dthu_qt=0,so_cod=0;
                double so_tong_phi_qt = 0, so_tong_phi_qd = 0,so_thue = 0,so_tong_thanh_toan=0;
                double so_cuoc_bs = 0;
                double so_phi_lamtron = 0, so_thanh_toan = 0, so_thue_lamtron = 0;
                double so_tong_cc_ppnl = 0;
                double sumtien = 0;
                double so_ppxd = 0;
                // Each so_ value is what bang.Fn_TIM_TONG returns for the named column over the
                // whole result, read before the loop below edits any rows. Every column named here
                // must exist in the procedure's result.
                so_kluong= bang.Fn_TIM_TONG(Gdt_kh, "kluong");
                so_cuoc_chinh = bang.Fn_TIM_TONG(Gdt_kh, "cuoc_chinh");
                so_cuoc_chinh_tt = bang.Fn_TIM_TONG(Gdt_kh, "cuoc_chinh_tt");
                so_cuoc_tra = bang.Fn_TIM_TONG(Gdt_kh, "cuoc_hx");
                so_phu_phi = bang.Fn_TIM_TONG(Gdt_kh, "phu_phi");
                so_tong = bang.Fn_TIM_TONG(Gdt_kh, "tong");
                so_tong_cc_ppnl = bang.Fn_TIM_TONG(Gdt_kh, "cc_ppnl");
                so_ppnl = bang.Fn_TIM_TONG(Gdt_kh, "ppnl");
                so_vat = bang.Fn_TIM_TONG(Gdt_kh, "vat");
                // Math.Round with no mode rounds halves to even, so a total of 2.5 becomes 2 and
                // 3.5 becomes 4.
                so_phi = Math.Round(bang.Fn_TIM_TONG(Gdt_kh, "phi"), 0);
                so_dthu = bang.Fn_TIM_TONG(Gdt_kh, "dthu");
                so_ppnl_tn = bang.Fn_TIM_TONG(Gdt_kh, "ppnl_tn");
                so_ppnl_qt = bang.Fn_TIM_TONG(Gdt_kh, "ppnl_qt");
                // so_tong_pp includes ppnl and so_tong_phi leaves it out. For example, cuoc_chinh
                // 100, ppnl 5 and phu_phi 10 give 115 and 110.
                so_tong_pp = so_cuoc_chinh + so_ppnl + so_phu_phi;
                so_tong_phi = so_cuoc_chinh+so_phu_phi;
                so_tong_qt = bang.Fn_TIM_TONG(Gdt_kh, "tong_cuoc_qt");
                so_pphi_qt = bang.Fn_TIM_TONG(Gdt_kh, "p_phi_qt");
                so_vat_qt = bang.Fn_TIM_TONG(Gdt_kh, "vat_qt");
                so_dthu_qt= bang.Fn_TIM_TONG(Gdt_kh, "dthu_qt");
                so_tong_phi_qt= bang.Fn_TIM_TONG(Gdt_kh, "tong_phi_qt");
                so_tong_phi_qd = bang.Fn_TIM_TONG(Gdt_kh, "tong_phi_qd");
                // Applies 10% to tong_phi_qd, again rounding halves to even. For example, 12345
                // gives 1234.5, which rounds to 1234, so the payable total is 13579.
                so_thue = Math.Round(so_tong_phi_qd * 10/100,0);
                so_tong_thanh_toan =so_tong_phi_qd+ so_thue;
                so_cod = bang.Fn_TIM_TONG(Gdt_kh, "cod");
                so_cuoc_bs = bang.Fn_TIM_TONG(Gdt_kh, "cc_bs");
                // One eleventh of an amount is its 10% share when that amount already includes
                // 10%. Halves round away from zero here. For example, dthu 110000 gives 10000 of
                // tax and leaves 100000 as the fee.
                so_thue_lamtron = Math.Round(so_dthu / 11, 0, MidpointRounding.AwayFromZero);
                // Captures dthu before the 750/751 branch below may change so_dthu, so columns 35
                // and 38 always show the unadjusted revenue.
                so_thanh_toan = so_dthu;
                so_phi_lamtron = so_dthu - so_thue_lamtron;
                int b_stt = 0;
                // Renumbers stt only for rows that carry a so_hieu and keeps the count in b_stt.
                // For example, so_hieu values "A", "", "B" get stt 1, the row's own value, and 2.
                for (int i = 0; i < Gdt_kh.Rows.Count; i++)
                {
                    if (Gdt_kh.Rows[i]["so_hieu"].ToString() == "")
                    {
                        // Rows with an empty so_hieu keep whatever stt the procedure returned.
                        Gdt_kh.Rows[i]["stt"] = Gdt_kh.Rows[i]["stt"];
                    }
                    else
                    {
                        Gdt_kh.Rows[i]["stt"] = b_stt + 1;
                        b_stt++;
                    }
                    ngay_ht = Gdt_kh.Rows[i]["ngay_ht"].ToString();

                    // Reads ngay_ht as yyyyMMdd (day at offset 6, month at 4, year at 0) and
                    // rewrites it as dd/MM/yyyy. A value shorter than eight characters throws, and
                    // the outer catch turns that into the no-data message.
                    Gdt_kh.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
                }
                // The copy is taken after the loop, so the BK table carries the new numbering and
                // formatted dates.
                dt_tg = Gdt_kh.Copy();

                dt_tg.TableName = "BK";
                ds.Tables.Add(dt_tg);
                obj1 = new object[] { ma_cbo.Text};
                DataTable dt_tong = new DataTable();
                DataTable dt_gb = new DataTable();
                try
                {
                    // dt_tong is the per-staff lookup whose first row supplies "ten" and "lien_he"
                    // for the header below.
                    dt_tong = dbsql.Fdt_LKE(obj1, "VTAI_MA_NSD_XEM");
                    // The header cells are written by position further down (index 10 is kluong,
                    // 45 is tong_dt_cod_chu). Inserting or reordering a column here shifts every
                    // one of those writes.
                    dt_gb.TableName = "CH";
                    dt_gb.Columns.Add("ngay_d", typeof(string));
                    dt_gb.Columns.Add("ngay_c", typeof(string));
                    dt_gb.Columns.Add("ma_kh", typeof(string));
                    dt_gb.Columns.Add("ten_kh", typeof(string));
                    dt_gb.Columns.Add("dchi", typeof(string));
                    dt_gb.Columns.Add("ngay_bc", typeof(string));
                    dt_gb.Columns.Add("ten_cty", typeof(string));
                    dt_gb.Columns.Add("dchi_cty", typeof(string));
                    dt_gb.Columns.Add("ngaybc", typeof(string));
                    dt_gb.Columns.Add("ten_tat", typeof(string));
                    dt_gb.Columns.Add("kluong", typeof(string));
                    dt_gb.Columns.Add("cuoc_chinh", typeof(string));
                    dt_gb.Columns.Add("phu_phi", typeof(string));
                    dt_gb.Columns.Add("tong", typeof(string));
                    dt_gb.Columns.Add("ppnl", typeof(string));
                    dt_gb.Columns.Add("vat", typeof(string));
                    dt_gb.Columns.Add("dthu", typeof(string));
                    dt_gb.Columns.Add("mst", typeof(string));
                    dt_gb.Columns.Add("tong_phi", typeof(string));
                    dt_gb.Columns.Add("so_dt", typeof(string));
                    dt_gb.Columns.Add("tong_cc_pp", typeof(string));
                    dt_gb.Columns.Add("ppnl_tn", typeof(string));
                    dt_gb.Columns.Add("ppnl_qt", typeof(string));
                    dt_gb.Columns.Add("cuoc_chinh_tt", typeof(string));
                    dt_gb.Columns.Add("cuoc_hx", typeof(string));
                    dt_gb.Columns.Add("dthu_chu", typeof(string));
                    dt_gb.Columns.Add("tong_cuoc_qt", typeof(string));
                    dt_gb.Columns.Add("p_phi_qt", typeof(string));
                    dt_gb.Columns.Add("vat_qt", typeof(string));
                    dt_gb.Columns.Add("dthu_qt", typeof(string));
                    dt_gb.Columns.Add("tong_phi_qt", typeof(string));
                    dt_gb.Columns.Add("tong_phi_qd", typeof(string));
                    dt_gb.Columns.Add("tong_vat_xl", typeof(string));
                    dt_gb.Columns.Add("tong_dt_xl", typeof(string));
                    dt_gb.Columns.Add("tong_cc_bs", typeof(string));
                    dt_gb.Columns.Add("dt_lam_tron", typeof(string));
                    dt_gb.Columns.Add("phi_lam_tron", typeof(string));
                    dt_gb.Columns.Add("vat_lam_tron", typeof(string));
                    dt_gb.Columns.Add("dt_lam_tron_chu", typeof(string));
                    dt_gb.Columns.Add("tong_cc_ppnl", typeof(string));
                    dt_gb.Columns.Add("lien_he", typeof(string));
                    dt_gb.Columns.Add("cod", typeof(string));
                    dt_gb.Columns.Add("phi", typeof(string));
                    dt_gb.Columns.Add("dchi_lh", typeof(string));
                    dt_gb.Columns.Add("tong_dt_cod", typeof(string));
                    dt_gb.Columns.Add("tong_dt_cod_chu", typeof(string));
                }
                catch
                {
                }
                // The header always has exactly one row, and every value below goes into Rows[0].
                dt_gb.Rows.Add();
                // Each group of cells has its own empty catch, so a failure leaves only that group
                // blank. For example, an empty dt_tong blanks the cells that read it, and the rest
                // of the header is still filled.
                try
                {
                    // The SO_CSO calls turn totals into strings; this group passes 1 as the second
                    // argument, while the _qt group further down passes 2.
                    dt_gb.Rows[0][10] = chuyen.SO_CSO(so_kluong, 1);
                    dt_gb.Rows[0][11] = chuyen.SO_CSO(so_cuoc_chinh, 1);
                    dt_gb.Rows[0][12] = chuyen.SO_CSO(so_phu_phi, 1);
                    dt_gb.Rows[0][13] = chuyen.SO_CSO(so_tong, 1);
                    dt_gb.Rows[0][14] = chuyen.SO_CSO(so_ppnl, 1);
                    dt_gb.Rows[0][15] = chuyen.SO_CSO(so_vat, 1);
                    dt_gb.Rows[0][16] = chuyen.SO_CSO(so_dthu, 1);
                }
                catch
                {
                }
                try
                {
                    dt_gb.Rows[0][17] = dt_tong.Rows[0]["ten"].ToString();
                    dt_gb.Rows[0][18] = chuyen.SO_CSO(so_tong_pp, 1);
                    dt_gb.Rows[0][19] = dt_tong.Rows[0]["ten"].ToString();
                    dt_gb.Rows[0][20] = chuyen.SO_CSO(so_tong_phi, 1);
                    dt_gb.Rows[0][21] = chuyen.SO_CSO(so_ppnl_tn, 1);
                    dt_gb.Rows[0][22] = chuyen.SO_CSO(so_ppnl_qt, 1);
                    dt_gb.Rows[0][23] = chuyen.SO_CSO(so_cuoc_chinh_tt, 1);
                    dt_gb.Rows[0][24] = chuyen.SO_CSO(so_cuoc_tra, 1);
                    // Only units 750 and 751 adjust so_dthu before it is spelled out in words in
                    // column 25. That column and the COD columns 44–45 then use the adjusted
                    // value, while column 16 already holds the original.
                    if(enb1.ma_dvi=="750" || enb1.ma_dvi == "751")
                    {
                        if(ma_kh.Text== "VTC")
                        {
                            double sumnt = 0;
                            double sumtien1 = 0;
                            double sumtien2 = 0;

                            // For customer VTC the result is dthu minus 5% of dthu/1.1/1.2. For
                            // example, 132000 / 1.1 = 120000, / 1.2 = 100000, 5% of that is 5000,
                            // so so_dthu becomes 127000.
                            sumtien1 = (so_dthu / 1.1);
                            sumtien2 = sumtien1 / 1.2;
                            sumnt = (sumtien2 * 5) / 100;
                            sumtien = so_dthu - sumnt;
                            so_dthu = sumtien;
                            dt_gb.Rows[0][25] = chuyen.Fs_SO_CHU("VND", so_dthu.ToString(), "đồng");
                        }
                        else
                        {
                            // so_ppxd is still 0 at this point, so dividing by 1.1 and multiplying
                            // back returns the starting amount, apart from floating-point
                            // rounding.
                            so_dthu = so_dthu / 1.1-so_ppxd;
                            so_dthu = so_dthu * 1.1;
                            dt_gb.Rows[0][25] = chuyen.Fs_SO_CHU("VND", so_dthu.ToString(), "đồng");
                        }

                    }
                    else
                    {
                        dt_gb.Rows[0][25] = chuyen.Fs_SO_CHU("VND", so_dthu.ToString(), "đồng");
                    }
                }
                catch
                {
                }
                try
                {
                    dt_gb.Rows[0][26] = chuyen.SO_CSO(so_tong_qt, 2);
                    dt_gb.Rows[0][27] = chuyen.SO_CSO(so_pphi_qt, 2);
                    dt_gb.Rows[0][28] = chuyen.SO_CSO(so_vat_qt, 2);
                    dt_gb.Rows[0][29] = chuyen.SO_CSO(so_dthu_qt, 2);
                    dt_gb.Rows[0][30] = chuyen.SO_CSO(so_tong_phi_qt, 2);
                    dt_gb.Rows[0][31] = chuyen.SO_CSO(so_tong_phi_qd, 1);
                    dt_gb.Rows[0][32] = chuyen.SO_CSO(so_thue, 1);
                    dt_gb.Rows[0][33] = chuyen.SO_CSO(so_tong_thanh_toan, 1);
                    dt_gb.Rows[0][34] = chuyen.SO_CSO(so_cuoc_bs, 1);
                    dt_gb.Rows[0][35] = chuyen.SO_CSO(so_thanh_toan, 1);
                    dt_gb.Rows[0][36] = chuyen.SO_CSO(so_phi_lamtron, 1);
                    dt_gb.Rows[0][37] = chuyen.SO_CSO(so_thue_lamtron, 1);
                    dt_gb.Rows[0][38] = chuyen.Fs_SO_CHU("VND", so_thanh_toan.ToString(), "đồng");
                    dt_gb.Rows[0][39] = chuyen.SO_CSO(so_tong_cc_ppnl, 1);
                    dt_gb.Rows[0][40] = dt_tong.Rows[0]["lien_he"].ToString();
                    // These two cells take the raw doubles rather than SO_CSO text; the string
                    // column stores the value's default text form.
                    dt_gb.Rows[0][41] = so_cod;
                    dt_gb.Rows[0][42] = so_phi;

                }
                catch
                {
                }
                try
                {
                    dt_gb.Rows[0][43] = dt_tong.Rows[0]["ten"].ToString();
                    // Runs after the 750/751 branch, so the amount net of COD uses the possibly
                    // adjusted so_dthu. For example, 127000 with COD 20000 gives 107000.
                    dt_gb.Rows[0][44] = chuyen.SO_CSO(so_dthu - so_cod, 1);
                    dt_gb.Rows[0][45]= chuyen.Fs_SO_CHU("VND", (so_dthu- so_cod).ToString(), "đồng");

                }
                catch
                {
                }
                dt_gb.Rows[0][0] = ngay_d.Text;
                dt_gb.Rows[0][1] = ngay_c.Text;
                // Unlike the neighbouring cells, this read sits outside an inner try. If dt_tong
                // has no rows, the exception reaches the outer catch and no report is produced.
                dt_gb.Rows[0][2] = dt_tong.Rows[0]["ten"].ToString();
                try
                {
                    dt_gb.Rows[0][3] = dt_tong.Rows[0]["ten"].ToString();
                    dt_gb.Rows[0][4] = dt_tong.Rows[0]["ten"].ToString();
                    dt_gb.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch
                {
                }
                try
                {
                    dt_gb.Rows[0][6] = enb1.ten_dvi;
                    dt_gb.Rows[0][7] = enb1.dchi_dvi;
                    // The period line is built from the raw text of the two date boxes, not from
                    // the converted numbers.
                    dt_gb.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    dt_gb.Rows[0][9] = dt_tong.Rows[0]["ten"].ToString();
                }
                catch
                {
                }

                dt_gb.AcceptChanges();
                ds.Tables.Add(dt_gb);



                // Template base name. A selected dr_mau index other than 0 is appended, so index 2
                // gives "doanh_thu_nvkd_ct_230_2"; with nothing selected the index is -1 and "_-1"
                // is appended.
                string s_ckieu = "doanh_thu_nvkd_ct_230";

                try
                {
                    string s_tg = dr_mau.SelectedIndex.ToString();

                    if (s_tg != "0")
                    {
                        s_ckieu = s_ckieu + "_" + s_tg;

                    }
                }
                catch
                {
                }
                string b_bieu_in = "";
                if (b_kieu == "E")
                {

                    try
                    {
                        float f_1 = 0;
                        float f_2 = 0;
                        float f_3 = 0;
                        float f_4 = 0;
                        // The parses run in order inside one try, so the first value that fails to
                        // parse leaves it and every later one at 0. f_4 is never set and is passed
                        // as 0.
                        try
                        {
                            f_1 = float.Parse(enb1.ten_db);
                            f_2 = float.Parse(enb1.ten_dbo);
                            f_3 = float.Parse(enb1.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            // The fifth InputExcel argument defaults to the session's ten_sv; only
                            // the two named templates swap in a .png file name instead.
                            string s_email = enb1.ten_sv;
                            if (s_ckieu == "DT_KH_CT_231_1")
                                s_email = "az.png";
                            if (s_ckieu == "DT_KH_CT_101_1") s_email = "TDT.png";
                            // Errors from the export are swallowed by the empty catch below, so a
                            // failed export shows no message.
                            c_excelmau.InputExcel(ds, s_ckieu + ".xml", "output/", ref b_bieu_in, s_email, f_1, f_2, f_3, f_4);
                        }
                        catch (Exception)
                        {
                        }

                    }
                    catch (Exception ss)
                    {
                        MessageBox.Show(ss.Message.ToString());
                    }
                }
                else
                {
                    // For any kind other than "E", the report opens in a viewer window built from
                    // the same DataSet and the .rpt file of the same base name.
                    BC_KT f_xem = new BC_KT(ds, s_ckieu + ".rpt", "");
                    f_xem.Show();
                }
            }
            catch (Exception )
            {
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }
        /// <summary>
        /// Builds the partner debt detail report for the partner in ma_dtac and the service in dvu
        /// over the date range. A query failure shows its message and returns at once.
        /// </summary>
        private void cong_no_dtac(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable Gdt_kh = new DataTable();
            DataTable dt_tg = new DataTable();
            object[] Gob_dl;
            Gob_dl = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text,dvu.Text };
            try
            {
                Gdt_kh = dbsql.Fdt_LKE(Gob_dl, "CPN_BC_CONG_NO_CTIET_DTAC_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // The BK table is built from this copy of the procedure's result.
            dt_tg = Gdt_kh.Copy();
            string ngay_ht;
            for (int i = 0; i < Gdt_kh.Rows.Count; i++)
            {
                Gdt_kh.Rows[i]["stt"] = i + 1;
                ngay_ht = Gdt_kh.Rows[i]["ngay_ht"].ToString();

                Gdt_kh.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }
            dt_tg.TableName = "BK";
            ds.Tables.Add(dt_tg);
            // The partner code is checked only after the detail query has already run; when it is
            // empty, only a prompt is shown and no report is built.
            if (ma_dtac.Text == "")
            {
                MessageBox.Show("Nhập mã đối tác");
            }
            else
            {
                // Any failure inside this block is swallowed by an empty catch, so the user sees
                // nothing and no report opens.
                try
                {
                    object[] obj1;
                    obj1 = new object[] { ma_dtac.Text };
                    DataTable dt_mc;
                    // dt_mc supplies the partner's "ten" and "dchi" for header cells 3 and 4. If
                    // it has no rows, those cells stay blank.
                    dt_mc = dbsql.Fdt_LKE(obj1, "CPN_MA_KH_CTIET");

                    DataTable dt_gb = new DataTable();

                    dt_gb.Columns.Add("ngay_d", typeof(string));
                    dt_gb.Columns.Add("ngay_c", typeof(string));
                    dt_gb.Columns.Add("ma_kh", typeof(string));
                    dt_gb.Columns.Add("ten_kh", typeof(string));
                    dt_gb.Columns.Add("dchi", typeof(string));
                    dt_gb.Columns.Add("ngay_bc", typeof(string));
                    dt_gb.Columns.Add("ten_cty", typeof(string));
                    se.se_nsd enb1 = se.Fse_KTRA();
                    // The ghi_chu column exists only for unit 750, and it is written by name only
                    // inside the matching branch below. Any new code that writes it must keep the
                    // same condition.
                    if(enb1.ma_dvi== "750")
                    {
                        dt_gb.Columns.Add("ghi_chu", typeof(string));
                    }
                    dt_gb.Rows.Add();
                    dt_gb.Rows[0][0] = ngay_d.Text;
                    dt_gb.Rows[0][1] = ngay_c.Text;
                    dt_gb.Rows[0][2] = ma_dtac.Text;
                    try
                    {
                        dt_gb.Rows[0][3] = dt_mc.Rows[0]["ten"].ToString();
                        dt_gb.Rows[0][4] = dt_mc.Rows[0]["dchi"].ToString();
                    }
                    catch
                    {
                    }
                    dt_gb.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                    dt_gb.Rows[0][6] = enb1.ten_dvi;
                    if (enb1.ma_dvi == "750")
                    {
                        // This check reads the control's Value, while the query and header above
                        // use its Text.
                        if(ma_dtac.Value.ToString()== "EMS")
                        {
                            dt_gb.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";

                        }
                        else
                        {
                            dt_gb.Rows[0]["ghi_chu"] = "";
                        }
                    }
                    dt_gb.AcceptChanges();
                    dt_gb.TableName = "CH";
                    ds.Tables.Add(dt_gb);


                    // Uses the template name stored under "CONG_NO_DTAC" in PBP_KIEU_BC, and keeps
                    // "cong_no_dtac" if the lookup throws or returns no rows.
                    string s_ckieu = "cong_no_dtac";
                    try
                    {
                        DataTable gdt_bc;
                        gdt_bc = dbsql.Fdt_LKE("CONG_NO_DTAC", "PBP_KIEU_BC");
                        s_ckieu = gdt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    string b_bieu_in = "";
                    if (b_kieu == "E")
                    {
                        try
                        {
                            float f_1 = 0;
                            float f_2 = 0;
                            try
                            {
                                f_1 = float.Parse(enb1.ten_db);
                                f_2 = float.Parse(enb1.ten_dbo);
                            }
                            catch
                            {
                            }
                            // Only two template settings are parsed here; the last two float
                            // arguments are passed as 0.
                            c_excelmau.InputExcel(ds, s_ckieu + ".xml", "output/", ref b_bieu_in, enb1.ten_sv, f_1, f_2, 0, 0);
                        }
                        catch (Exception ss)
                        {
                            MessageBox.Show(ss.Message.ToString());
                        }
                    }
                    else
                    {
                        BC_KT f_xem = new BC_KT(ds, s_ckieu + ".rpt", "");
                        f_xem.Show();
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Builds the list sent to a province for the date range, with the number entered in
        /// tui_so. When b_so_cot is 2, the rows are laid out in two side-by-side halves; any other
        /// value passes the rows through as they come.
        /// </summary>
        private void bd3_tinh(string b_kieu, int b_so_cot)
        {
            DataSet ds = new DataSet();
            DataSet db = new DataSet();
            DataTable Gdt_kh = new DataTable();
            DataTable dt_tg = new DataTable();
            int b_soluong = 0;
            try
            {
                // A blank or non-numeric tui_so leaves the count at 0 instead of stopping the
                // report.
                b_soluong = int.Parse(tui_so.Text);
            }
            catch
            {
            }

            // The province code comes from TRAN_KT.ma_tinh_bchinh applied to the tinh_den text,
            // and that code is used for the query, the access check and the name lookup.
            string ma_tg = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            string gio_tg = "";
            // A hidden gio control sends "-1" in place of a time.
            if (gio.Visible == true)
                gio_tg = gio.Value.ToString();
            else
                gio_tg = "-1";
            se.se_nsd enb1 = se.Fse_KTRA();
            // In unit 370, a session whose nsd is "HCM" may only query code 700000; any other code
            // stops with a message before any query runs.
            if (enb1.ma_dvi == "370")
            {
                if (enb1.nsd == "HCM" & ma_tg != "700000")
                {
                    MessageBox.Show("Loi:khong vuot quyen:loi");
                    return;
                }
            }
            int i_tn = chuyen.CNG_SO(ngay_d.Text);
            int i_dn = i_tn;

            // With ngay_c hidden the range is a single day, because the end date equals the start
            // date.
            if (ngay_c.Visible == true)
            {
                i_dn = chuyen.CNG_SO(ngay_c.Text);


            }
            object[] Gob_dl;
            Gob_dl = new object[] { ma_tg, i_tn, i_dn, b_soluong, gio_tg,dich_vu.Value.ToString(), loai_bp.Value.ToString() };
            try
            {
                db = dbsql.Fds_LKE(Gob_dl, "CPN_BK_TINH");
                Gdt_kh = db.Tables[0];
                // An empty first table ends with a message, so the code below can assume at least
                // one row.
                if (Gdt_kh.Rows.Count == 0)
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
            DataTable dt_sua = new DataTable();
            // The two-column layout reads source columns 0 to 3 by position, so the procedure's
            // column order must match so_hieu, ma_kh, kluong, ghi_chu.
            if (b_so_cot == 2)
            {
                dt_sua.Columns.Add("stt", typeof(string));
                dt_sua.Columns.Add("so_hieu", typeof(string));
                dt_sua.Columns.Add("ma_kh", typeof(string));
                dt_sua.Columns.Add("kluong", typeof(string));
                dt_sua.Columns.Add("ghi_chu", typeof(string));

                dt_sua.Columns.Add("stt_1", typeof(string));
                dt_sua.Columns.Add("so_hieu_1", typeof(string));
                dt_sua.Columns.Add("ma_kh_1", typeof(string));
                dt_sua.Columns.Add("kluong_1", typeof(string));
                dt_sua.Columns.Add("ghi_chu_1", typeof(string));
                // n rows are split at floor(n/2): row i pairs source row i on the left with row i
                // + floor(n/2) on the right. For example, with n = 5 the rows are (1,3), (2,4),
                // then a last row holding only 5.
                double b_cotso = (double)Gdt_kh.Rows.Count / 2;
                int b_cot1 = (int)Math.Floor(b_cotso);

                for (int i = 0; i < b_cot1; i++)
                {
                    DataRow dr_new = dt_sua.NewRow();
                    dr_new[0] = i + 1;
                    dr_new[1] = Gdt_kh.Rows[i][0].ToString();
                    dr_new[2] = Gdt_kh.Rows[i][1].ToString();
                    dr_new[3] = Gdt_kh.Rows[i][2].ToString();
                    dr_new[4] = Gdt_kh.Rows[i][3].ToString();

                    dr_new[5] = i + b_cot1 + 1;
                    dr_new[6] = Gdt_kh.Rows[i + b_cot1][0].ToString();
                    dr_new[7] = Gdt_kh.Rows[i + b_cot1][1].ToString();
                    dr_new[8] = Gdt_kh.Rows[i + b_cot1][2].ToString();
                    dr_new[9] = Gdt_kh.Rows[i + b_cot1][3].ToString();
                    dt_sua.Rows.Add(dr_new);
                    dt_sua.AcceptChanges();
                }
                // When n is odd, the last source row goes alone into the right half of an extra
                // row, and its left cells stay empty.
                if (b_cot1 < Math.Ceiling(b_cotso))
                {
                    DataRow dr_new = dt_sua.NewRow();
                    dr_new[5] = Gdt_kh.Rows.Count;
                    dr_new[6] = Gdt_kh.Rows[Gdt_kh.Rows.Count - 1][0].ToString();
                    dr_new[7] = Gdt_kh.Rows[Gdt_kh.Rows.Count - 1][1].ToString();
                    dr_new[8] = Gdt_kh.Rows[Gdt_kh.Rows.Count - 1][2].ToString();
                    dr_new[9] = Gdt_kh.Rows[Gdt_kh.Rows.Count - 1][3].ToString();
                    dt_sua.Rows.Add(dr_new);
                    dt_sua.AcceptChanges();
                }
                dt_tg = dt_sua.Copy();
            }
            else
            {
                dt_tg = Gdt_kh.Copy();
            }
                

            dt_tg.TableName = "BK";
            ds.Tables.Add(dt_tg);
            DataTable dt_tinh;
            // Only the first cell of the first row is used as the province name; if there is none,
            // the header gets an empty string.
            dt_tinh = dbsql.Fdt_LKE(ma_tg, "CPN_MA_TINH_TEN");

            DataTable dt_chu = new DataTable();
            dt_chu.TableName = "CH";
            dt_chu.Columns.Add("tinh", typeof(string));
            dt_chu.Columns.Add("tong", typeof(string));
            dt_chu.Columns.Add("ngay_ht", typeof(string));
            dt_chu.Columns.Add("ten_dvi", typeof(string));
            dt_chu.Columns.Add("ten_bc", typeof(string));
            dt_chu.Columns.Add("tong_kl", typeof(string));
            dt_chu.Rows.Add();
            try
            {
                dt_chu.Rows[0][0] = dt_tinh.Rows[0][0].ToString();
            }
            catch
            {
                dt_chu.Rows[0][0] = "";
            }
            // tong is the source row count, not the laid-out row count; with five rows in two
            // columns it shows 5 while BK holds 3 rows.
            dt_chu.Rows[0][1] = Gdt_kh.Rows.Count;
            dt_chu.Rows[0][2] = ngay_d.Text;
            dt_chu.Rows[0][3] = enb1.ten_dvi;
            dt_chu.Rows[0][4] = "BẢN KÊ ĐI TỈNH";
            // The weight total is taken from the source rows, so it does not depend on the
            // two-column layout.
            dt_chu.Rows[0][5] = bang.Fn_TIM_TONG(Gdt_kh, "kluong");
            ds.Tables.Add(dt_chu);
            // Uses the template name stored under "BD3_TINH" in PBP_KIEU_BC, with "bd3" as the
            // fallback when the lookup fails or returns nothing.
            string s_ckieu = "bd3";
            try
            {
                DataTable gdt_bc;
                gdt_bc = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                s_ckieu = gdt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string b_bieu_in = "";
            if (b_kieu == "E")
            {
                try
                {
                    float f_1 = 0;
                    float f_2 = 0;
                    try
                    {
                        // A failed parse of ten_db leaves both values at 0, because the second
                        // parse is then skipped.
                        f_1 = float.Parse(enb1.ten_db);
                        f_2 = float.Parse(enb1.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, s_ckieu + ".xml", "output/", ref b_bieu_in, enb1.ten_sv, f_1, f_2, 0, 0);
                }
                catch (Exception ss)
                {
                    MessageBox.Show(ss.Message.ToString());
                }
            }
            else
            {
                // The viewer gets the same DataSet, with BK either passed through or in the
                // two-column layout.
                BC_KT f_xem = new BC_KT(ds, s_ckieu + ".rpt", "");
                f_xem.Show();
            }
        }
        /// <summary>
        /// Builds the air cargo list for the province in tinh on the single date ngay_d, passing
        /// tui_so, gio, dich_vu and loai_bp to the procedure.
        /// </summary>
        private void bd3_tinh_hk(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet db = new DataSet();
            DataTable Gdt_kh = new DataTable();
            DataTable dt_tg = new DataTable();
            int b_soluong = 0;
            try
            {
                b_soluong = int.Parse(tui_so.Text);
            }
            catch
            {
            }
            string ma_tg = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh.Text);
            // The codes "HCM" and "DNG" are turned into 700000 and 550000, so the unit 370 check
            // below and the procedure receive the numeric form.
            if (ma_tg == "HCM")
                ma_tg = "700000";
            if (ma_tg == "DNG")
                ma_tg = "550000";
            // The starting "0" is always overwritten: a visible gio gives its value and a hidden
            // one gives "-1".
            string gio_tg = "0";
            if (gio.Visible == true)
                gio_tg = gio.Value.ToString();
            else
                gio_tg = "-1";
            se.se_nsd enb1 = se.Fse_KTRA();
            if (enb1.ma_dvi == "370")
            {
                if (enb1.nsd == "HCM" & ma_tg != "700000")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
            }

            object[] Gob_dl;
            // Unlike bd3_tinh, only the start date is sent, and there is no end date.
            Gob_dl = new object[] { ma_tg, chuyen.CNG_SO(ngay_d.Text), b_soluong, gio_tg , dich_vu.Value.ToString(), loai_bp.Value.ToString() };
            try
            {
                db = dbsql.Fds_LKE(Gob_dl, "CPN_TINH_CTHU_NGAY_TUI_1");
                Gdt_kh = db.Tables[0];
                if (Gdt_kh.Rows.Count == 0)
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
            

            dt_tg = Gdt_kh.Copy();
            dt_tg.TableName = "BK";
            ds.Tables.Add(dt_tg);
            DataTable dt_tinh;
            dt_tinh = dbsql.Fdt_LKE(ma_tg, "CPN_MA_TINH_TEN");

            DataTable dt_chu = new DataTable();
            dt_chu.Columns.Add("tinh", typeof(string));
            dt_chu.Columns.Add("tong", typeof(string));
            dt_chu.Columns.Add("ngay_ht", typeof(string));
            dt_chu.Columns.Add("ten_dvi", typeof(string));
            dt_chu.Columns.Add("ten_bc", typeof(string));
            dt_chu.Columns.Add("gio", typeof(string));
            dt_chu.Columns.Add("so_kien", typeof(string));
            dt_chu.Columns.Add("tong_txt", typeof(string));
            dt_chu.Rows.Add();
            string i_so_kien = "0";
            string i_so_kluong = "0";
            string i_so_kluong_qd = "0";
            // The three totals are formatted with SO_CSO at 0 before going into the header, so
            // cells 1 and 6 and the summary sentence all show the same text.
            i_so_kien = chuyen.SO_CSO(bang.Fn_TIM_TONG(Gdt_kh, "so_kien"), 0);
            i_so_kluong = chuyen.SO_CSO(bang.Fn_TIM_TONG(Gdt_kh, "kluong"), 0);
            i_so_kluong_qd = chuyen.SO_CSO(bang.Fn_TIM_TONG(Gdt_kh, "kluong_qd"), 0);


            // This read is not in a try, unlike in bd3_tinh. If CPN_MA_TINH_TEN returns no rows,
            // the exception leaves this method and no report is shown.
            dt_chu.Rows[0][0] = dt_tinh.Rows[0][0].ToString();
            // Here tong holds the weight total, whereas bd3_tinh puts a row count in the same
            // column.
            dt_chu.Rows[0][1] = i_so_kluong;
            dt_chu.Rows[0][2] = ngay_d.Text;
            dt_chu.Rows[0][3] = enb1.ten_dvi;
            dt_chu.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG";
            dt_chu.Rows[0][5] = gio.Text;
            dt_chu.Rows[0][6] = i_so_kien;
            // Puts the three formatted totals into one sentence: pieces, weight in kg and
            // converted weight in kg.
            dt_chu.Rows[0][7] = "Tổng " + i_so_kien + " kiện, khối lượng " + i_so_kluong + " kg, quy đổi " + i_so_kluong_qd + " kg";
            dt_chu.TableName = "CH";
            ds.Tables.Add(dt_chu);

            // Looks up the same "BD3_TINH" key as bd3_tinh, so both lists use whatever template
            // name is stored there, falling back to "bd3".
            string s_ckieu = "bd3";
            try
            {
                DataTable gdt_bc;
                gdt_bc = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                s_ckieu = gdt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string b_bieu_in = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float f_1 = 0;
                    float f_2 = 0;
                    try
                    {
                        f_1 = float.Parse(enb1.ten_db);
                        f_2 = float.Parse(enb1.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Called with the same arguments as in bd3_tinh: the last two float arguments
                    // are 0 and the session's ten_sv is passed through.
                    c_excelmau.InputExcel(ds, s_ckieu + ".xml", "output/", ref b_bieu_in, enb1.ten_sv, f_1, f_2, 0, 0);
                }
                catch (Exception ss)
                {
                    MessageBox.Show(ss.Message.ToString());
                }
            }
            else
            {
                // Every kind other than "E" opens the viewer on the .rpt file.
                BC_KT f_xem = new BC_KT(ds, s_ckieu + ".rpt", "");
                f_xem.Show();
            }
        }
        #endregion
    }
}
