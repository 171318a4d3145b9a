/*
 * Builds accounting and delivery-progress reports inside one form. chon_bc maps the report name in
 * m_ten_bao_cao, and for some names bse.ma_dvi, to a builder method. Each builder reads the period
 * and customer or partner codes from the form's controls, turns the dates into numbers with
 * chuyen.CNG_SO, and calls a stored procedure through dbsql. It copies the rows into a DataSet
 * beside a one-row header table, named BK and CH where the builder names them. The DataSet then
 * goes to c_excelmau.InputExcel with an .xml template when the output kind is "E", or to a BC_KT
 * window with an .rpt file, or its rows are bound to a grid.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.OracleClient;
using System.Management;
using System.Net.Sockets;
using Infragistics.Excel;

namespace QuameFen.Forms
{
    /// <summary>
    /// Form dành chung cho các bào cáo trong chương trình
    /// Khi chạy phải truyền tên bcao cho thuộc tính ten_bao_cao
    /// </summary>
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Picks a builder by m_ten_bao_cao and passes b_kieu_in on as the output kind. "E" selects
        /// the Excel branch in builders that check it, and an empty string, which the button sends,
        /// selects the on-screen branch. A name with no case does nothing. Several names share one
        /// call with identical arguments: cong_no, cong_no_ps and cong_no_treo all call
        /// cong_no(b_kieu_in), and doanh_thu and doanh_thu_tct both call doanh_thu.
        /// </summary>
        void chon_bc(string b_kieu_in)
        {
            // Read once before the switch because several cases branch on bse.ma_dvi.
            se.se_nsd bse = se.Fse_KTRA();

            switch (m_ten_bao_cao)
                {

                case "thanh_toan_hoa_don": thanh_toan_hoa_don(b_kieu_in); break;//in hóa đơn
                case "bcao_thu_chi": bao_cao_thu_chi(b_kieu_in); break;

             
                case "BC31": BC_31();break;
                case "BC37": BC_37(); break;
                case "BC28": BC_28(); break;
                case "BC29": BC_29(); break;//chi tiết ngày
                case "BC29gui": BC_29_gui(); break;//chi tiết ngày
                case "BC30": BC_30();break;//tổng hợp

                case "doanh_thu": doanh_thu(b_kieu_in); break;
                case "doanh_thu_tct": doanh_thu(b_kieu_in); break;//doanh tonghop tct
                case "kqkd_ct": kqkd_ct(b_kieu_in); break;
                case "cong_no": cong_no(b_kieu_in); break;
                case "cong_no_ps": cong_no(b_kieu_in); break;
                case "cong_no_treo": cong_no(b_kieu_in); break;
                case "cong_no_dtac": cong_no_dtac(b_kieu_in); break;

                case "doanh_thu_th": doanh_thu_th(b_kieu_in); break;
                case "doanh_thu_th_cd": doanh_thu_th_cd(); break;

                case "cong_no_th": cong_no_th(b_kieu_in); break;
                case "bd3_tinh":

                    
                    // Unit 370 gets its own builder, 590 gets the second argument 1 (one sheet, as
                    // its comment says), and every other unit gets 2.
                    if (bse.ma_dvi == "370") //HK và các chi nhánh
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    else
                        if (bse.ma_dvi == "590") // mo tô 1 sheet thôi
                        {
                            bd3_tinh(b_kieu_in, 1);
                        }
                        else bd3_tinh(b_kieu_in, 2);
                    break;
                case "bd3_kh": bd3_kh(b_kieu_in); break;
                case "bd3_doitac":


                    // Units in this list get argument 1. For 141 and 230 the next test also needs
                    // the second entry of dr_mau selected, but 141 reaches argument 1 anyway
                    // through the test after it, so only 230 depends on dr_mau. Example: 230 with
                    // the first entry selected falls through to argument 2.
                    if (bse.ma_dvi == "200" || bse.ma_dvi=="210" || bse.ma_dvi=="251" || bse.ma_dvi=="250" ||
                     bse.ma_dvi == "490" || bse.ma_dvi == "610" || bse.ma_dvi == "101" || bse.ma_dvi == "102" || bse.ma_dvi=="590"||bse.ma_dvi=="640"||
                     bse.ma_dvi == "530" || bse.ma_dvi == "160" || bse.ma_dvi == "260" || bse.ma_dvi == "261"|| bse.ma_dvi == "262"|| bse.ma_dvi == "540")
                        bd3_doitac(b_kieu_in, 1);
                    else                    
                        if ((bse.ma_dvi == "141" || bse.ma_dvi == "230") && ((UltraComboEditor)dr_mau).SelectedIndex == 1)
                            bd3_doitac(b_kieu_in, 1);
                    else if (bse.ma_dvi == "560"|| bse.ma_dvi == "610" || bse.ma_dvi == "590" || bse.ma_dvi == "141"
                        || bse.ma_dvi == "148" || bse.ma_dvi == "142")  
                        bd3_doitac(b_kieu_in, 1);
                    else
                        bd3_doitac(b_kieu_in, 2);
                    break;
                case "bd3_gchu": bd3_ghichu(b_kieu_in); break;//ghi chú bảng 3

                case "tien_do_bao_phat": tien_do_bao_phat(b_kieu_in); break;//bc_chuyển phát
                case "tien_do_tong_hop_tinh": tien_do_bao_phat_th(); break;
                case "tien_do_tong_hop_kh": tien_do_bao_phat_kh(); break;
                // Only unit 120 uses the overload that takes the output kind; every other unit
                // calls the parameterless one.
                case "tien_do_tong_hop_dtac": if(bse.ma_dvi=="120") 
                        tien_do_bao_phat_dtac(b_kieu_in);
                      else
                    tien_do_bao_phat_dtac();
                    break;
                case "tien_do_bao_phat_khct": tien_do_bao_phat_khct(b_kieu_in);break;
                case "tien_do_bao_phat_dtac_ct": tien_do_bao_phat_dtac_ct(b_kieu_in); break;

                case "dt_nvkd": doanh_thu_nvkd_th(b_kieu_in); break;
                case "ck_kh_th": ck_kh_th(b_kieu_in); break;
                case "dt_nvkd_ct":

                    // Unit 230 gets cong_no_nvkd in place of doanh_thu_nvkd_ct. The break after
                    // the else ends the case for both branches.
                    if (bse.ma_dvi == "230")
                    {
                        cong_no_nvkd(b_kieu_in);
                    }
                    else
                    doanh_thu_nvkd_ct(b_kieu_in); break;
                case "cn_kh_th": cn_kh_th(b_kieu_in); break;

                case "cn_kh_th_tct": cn_kh_th_tct(); break;
                case "cn_kh_ct": cn_kh_ct(b_kieu_in); break;
                case "cn_kh_ct_tp": cn_kh_ct_tp(b_kieu_in); break;
                case "cn_nb_th": cn_nb_th(); break;//báo cáo dòng tiền kế toán
                case "dt_nv_th": dt_nv_th(); break;
                case "tt_ct_ngay": tt_ct_ngay(b_kieu_in); break;
                case "tt_th_ngay": tt_th_ngay(b_kieu_in); break;
                case "th_no_kh": th_no_kh(b_kieu_in); break;
                case "tt_th_thang": tt_th_thang(b_kieu_in); break;
                case "bk_cl_ngay": bk_cl_ngay(b_kieu_in); break;
                case "cn_th_bill": cn_th_bill(b_kieu_in); break;
                    //cod
                case "doanh_thu_cod": cod_ct("E"); break;
                case "chi_phi_th": cod_ct("E"); break;
            }

        }
        /// <summary>
        /// Sends an empty output kind, so builders that test for "E" take their report or grid
        /// branch.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            this.chon_bc("");
        }
        void BC_31()
        {
        }
        /// <summary>
        /// Builds the partner payable detail. CPN_BP_CN_LKE_TP, called with the partner code and
        /// period, returns two tables. The first becomes the BK detail table and the source of the
        /// header totals, and the first cell of the second becomes tien_ung. CPN_MA_CN_CT fills the
        /// customer name and address in the CH header. The customer code built from loai_dt and
        /// ma_dt is used only for that header and for picking the template variant.
        /// </summary>
        void cn_kh_ct_tp(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt =new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dtkq = new DataTable();

            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            // The first character of this code decides below whether "_1" is appended to the
            // template name.
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string ma_dtac = "";
            // An empty partner box leaves ma_dtac empty. Otherwise the ma cell of the selected row
            // is used, and if reading it throws, the typed text is used as the code.
            if(dr_doitac.Text!="")
            {
                try
                {
                    ma_dtac = dr_doitac.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                    ma_dtac = dr_doitac.Text;
                }
            }
           
            se.se_nsd bse = se.Fse_KTRA();
            object[] parm = { ma_dtac,ngayd, ngayc };
            ds1 = dbsql.Fds_LKE(parm, "CPN_BP_CN_LKE_TP");
            dt = ds1.Tables[0].Copy();
            // The rename comes before the copy, so both the BK table and the totals below see the
            // column as dthu.
            bang.P_DOI_TENCOL(ref dt, "phi", "dthu");
            // dt stays outside ds and is used for the totals, while the copy is the one added
            // under the BK name.
            dt1 = dt.Copy();
            dt1.TableName = "BK";//bang ke chi tiết
            ds.Tables.Add(dt1);




            object[] parm1 = { ma_kh };
            DataTable dt2 = new DataTable();
            //gọi thông tin khách hàng
            dt2 = dbsql.Fdt_LKE(parm1, "CPN_MA_CN_CT");

            dtkq.Columns.Add("ngay_d", typeof(string));
            dtkq.Columns.Add("ngay_c", typeof(string));
            dtkq.Columns.Add("ma_kh", typeof(string));
            dtkq.Columns.Add("ten_kh", typeof(string));
            dtkq.Columns.Add("ten_tat", typeof(string));
            dtkq.Columns.Add("dchi", typeof(string));
            dtkq.Columns.Add("ngay_bc", typeof(string));
            dtkq.Columns.Add("ten_cty", typeof(string));
            dtkq.Columns.Add("dchi_cty", typeof(string));
            dtkq.Columns.Add("kluong", typeof(string));
            dtkq.Columns.Add("dthu", typeof(string));
            dtkq.Columns.Add("ttoan", typeof(string));
            dtkq.Columns.Add("ton", typeof(string));
            dtkq.Columns.Add("tien_ung", typeof(string));
            dtkq.Rows.Add();


            dtkq.Rows[0]["ngay_d"] = ngay_d.Text;
            dtkq.Rows[0]["ngay_c"] = ngay_c.Text;
            dtkq.Rows[0]["ma_kh"] = ma_kh;
            // If CPN_MA_CN_CT returns no row, the index throws and the three customer fields are
            // set to empty strings so the report still builds.
            try
            {
                dtkq.Rows[0]["ten_kh"] = dt2.Rows[0]["ten"].ToString();
                dtkq.Rows[0]["ten_tat"] = dt2.Rows[0]["ten_tat"].ToString();
                dtkq.Rows[0]["dchi"] = dt2.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dtkq.Rows[0]["ten_kh"] = "";
                dtkq.Rows[0]["ten_tat"] =  "";
                dtkq.Rows[0]["dchi"] =  "";
            }
            // The report date is the current date as dd/MM/yyyy, separate from the period in
            // ngay_d and ngay_c.
            dtkq.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dtkq.Rows[0]["ten_cty"] = bse.ten_dvi;
            dtkq.Rows[0]["dchi_cty"] = bse.dchi_dvi;


            // Each total sums one column of dt with bang.Fn_TIM_TONG and passes the result through
            // chuyen.CH_CSO with argument 1 before storing it as text.
            dtkq.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(),1).ToString();
            dtkq.Rows[0]["dthu"] = chuyen.CH_CSO( bang.Fn_TIM_TONG(dt, "dthu").ToString(),1).ToString();
            dtkq.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(),1).ToString();
            dtkq.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(),1).ToString();

            // The procedure's second result table must hold at least one row for this read to
            // succeed.
            dtkq.Rows[0]["tien_ung"] = ds1.Tables[1].Rows[0][0].ToString();


            dtkq.AcceptChanges();
            //add dtkq vào bang ke
            dtkq.TableName = "CH"; //chung tu
            ds.Tables.Add(dtkq);


            // The template name defaults to cn_phai_tra_chi_nhanh and is replaced by the ten_bc
            // that PBP_KIEU_BC returns for key CN_PHAI_TRA_CHI_NHANH. "_1" is appended when the
            // customer code doesn't start with K: a lookup result X with code D12 gives X_1.xml.
            // If the lookup throws, the suffix line is skipped as well and the default name is
            // used unchanged.
            if (b_kieu_in == "E")
            {
                string ten_bc = "cn_phai_tra_chi_nhanh";
                try
                {
                    DataTable dtpram = new DataTable();
                    dtpram = dbsql.Fdt_LKE((object)"CN_PHAI_TRA_CHI_NHANH", "PBP_KIEU_BC");
                    ten_bc = dtpram.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") ten_bc = ten_bc + "_1";
                }
                catch { }

                string fileExcel = "";

                try
                {

                    // d always stays 0. a, b and c keep 0 for any of bse.ten_db, bse.ten_dbo and
                    // bse.ip that fails to parse, and the first failure skips the parses after it.
                    float a = 0;float b = 0;float c = 0; float d = 0;

                    try
                    {
                        a = float.Parse(bse.ten_db);
                        b = float.Parse(bse.ten_dbo);
                        c = float.Parse(bse.ip);
                    }
                    catch { };

                    try
                    {
                        // Any exception from the template fill is caught here and not reported.
                        c_excelmau.InputExcel(ds, ten_bc+".xml", @"output/",
                                         ref fileExcel, bse.ten_sv, a, b, c, d);
                    }
                    catch (Exception)
                    { }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }



            }
            else
            {
                // The report branch picks the .rpt name by the same rules, with default
                // cong_no_ct, key CN_CT_PS_TON and the same "_1" suffix when the code doesn't
                // start with K.
                string ten_bc = "cong_no_ct";
                try
                {
                    DataTable dtpram = new DataTable();
                    dtpram = dbsql.Fdt_LKE((object)"CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bc = dtpram.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") ten_bc = ten_bc + "_1";
                }
                catch { }
                BC_KT xem = new BC_KT(ds, ten_bc + ".rpt", "");
                xem.Show();
            }
        }
  
        /// <summary>
        /// Opens the customer summary report for the code in the ma_kh box, prefixed here with K,
        /// whereas cn_kh_th takes the prefix from loai_dt. It queries BC_CPN_CNKH_KH with the code
        /// and period and shows r_cn_thop_noite_lke.rpt. Neither table is renamed to BK or CH.
        /// </summary>
        void cn_nb_th()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            string ma_kh = "K" + this.ma_kh.Text;
          
           object[] parm = { ma_kh, chuyen.CNG_SO(ngay_d.Text) ,chuyen.CNG_SO( ngay_c.Text )};
            dt = dbsql.Fdt_LKE(parm, "BC_CPN_CNKH_KH");
            se.se_nsd bse = se.Fse_KTRA();
            dt2 = dt.Copy();
            ds.Tables.Add(dt2);
            dt1.Columns.Add("nsd_ten_tct", typeof(string));
            dt1.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt1.Columns.Add("nsd_ten_dvi", typeof(string));
            dt1.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt1.Columns.Add("ten_nsd", typeof(string));
            dt1.Columns.Add("nsd_ktt", typeof(string));
            dt1.Columns.Add("nsd_gd", typeof(string));

            dt1.Columns.Add("loai_bc", typeof(string));
            // The header row is filled by column position. Index 2 and 3 hold the unit name and
            // address, index 7 holds "Từ ngày <start> đến ngày <end>", and the other cells stay
            // empty.
            dt1.Rows.Add();
            dt1.Rows[0][0] = "";
            dt1.Rows[0][1] = "";
            dt1.Rows[0][2] = bse.ten_dvi;
            dt1.Rows[0][3] = bse.dchi_dvi;
            dt1.Rows[0][4] = "";
            dt1.Rows[0][5] = "";
            dt1.Rows[0][6] = "";
            dt1.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);
            BC_KT kq = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
            kq.Show();

        }
        /// <summary>
        /// An empty kind shows the grid. Any other value goes to the Excel builder, where a value
        /// other than "E" ends in the report window.
        /// </summary>
        void tien_do_bao_phat_dtac_ct(string b_kieu)
        {
            if (b_kieu == "")
                tien_do_bao_phat_dtac_ct_xem("");
            else
                tien_do_bao_phat_dtac_ct_excel(b_kieu);               
        }
        
        /// <summary>
        /// Shows partner delivery progress in gr_dtac_ctiet rather than in a report. The grid is
        /// bound to the procedure's own first table, with no copy made.
        /// </summary>
        void tien_do_bao_phat_dtac_ct_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

          
            string ma_kh = this.ma_kh.Text;
            string ttr = "0";
            // trang_thai falls back to "0" when reading its value throws, for example when nothing
            // is chosen.
            try { ttr = trang_thai.Value.ToString(); } catch { }
            object[] parm = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh,ttr};

            ds1 = dbsql.Fds_LKE(parm, "CPN_BC_DTAC_TDO_PHAT");
            dt = ds1.Tables[0];//chính
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The first column is overwritten with 1, 2, 3 and so on. The column list below
                // starts with stt.
                dt.Rows[i][0] = i + 1;
            }
            // bang.P_BO_COT is called with this column list and the flag 1 before the table is
            // bound.
            bang.P_BO_COT(ref dt, "stt,ngay_ht,ma_kh,so_hieu,bill_dtac,ma_dtac,tinh,dchi,nguoi_nhan,gio_nhan,ngay_nhan,ghi_chu",1);
            gr_dtac_ctiet.DataSource = dt;

        }
        /// <summary>
        /// Runs the same CPN_BC_DTAC_TDO_PHAT query as the grid view. The copied rows become BK,
        /// numbered 1..n in their first column, and a one-row CH header holds the period, the
        /// customer code under buu_dien, and the unit name.
        /// </summary>
        void tien_do_bao_phat_dtac_ct_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();


            string ma_kh = this.ma_kh.Text;
            string ttr = "0";
            try { ttr = trang_thai.Value.ToString(); } catch { }
            object[] parm = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, ttr };

            ds1 = dbsql.Fds_LKE(parm, "CPN_BC_DTAC_TDO_PHAT");
            dt = ds1.Tables[0];//chính
            dt1 = dt.Copy();

            dt1.TableName = "BK";//bang ke chi tiết
            // The counter runs 1..Count and writes i into row i-1, which gives the same numbering
            // as the grid view.
            for (int i = 1; i <= dt1.Rows.Count; i++)
            {
                dt1.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt1);


            //BAng kê chung
            DataTable dtmau = new DataTable();
            dtmau.Columns.Add("ngay_d", typeof(string));
            dtmau.Columns.Add("ngay_c", typeof(string));
            dtmau.Columns.Add("buu_dien", typeof(string));
            dtmau.Columns.Add("ten_cty", typeof(string));
            dtmau.Rows.Add();

            se.se_nsd bse = se.Fse_KTRA();
            dtmau.Rows[0][0] = ngay_d.Text;
            dtmau.Rows[0][1] = ngay_c.Text;
            dtmau.Rows[0][2] = ma_kh;
            dtmau.Rows[0][3] = bse.ten_dvi;
            dtmau.AcceptChanges();

            dtmau.TableName = "CH";
            ds.Tables.Add(dtmau);


            // The name starts at a default and is overridden for units 560, 200 and 830/831. A
            // non-empty ten_bc from PBP_KIEU_BC for key tien_do_bao_phat_dtac then overrides all
            // of these. Example: unit 200 with an empty lookup result uses
            // tien_do_bao_phat_dtac_200.
            string ten_bc = "tien_do_bao_phat_dtac";
            if (bse.ma_dvi == "560") //Tây Nguyên
            {
                ten_bc = "tien_do_bao_phat_dtac_560";
            }
            if (bse.ma_dvi == "200") //Miền Bắc
            {
                ten_bc = "tien_do_bao_phat_dtac_200";
            }
            if (bse.ma_dvi == "830" || bse.ma_dvi == "831")
            {
                ten_bc = "tien_do_bao_phat_dtac_830";
            }
            string ten_bc_cn = "";
            try
            {
                DataTable dtpram = new DataTable();
                dtpram = dbsql.Fdt_LKE((object)"tien_do_bao_phat_dtac", "PBP_KIEU_BC");
                ten_bc_cn = dtpram.Rows[0]["ten_bc"].ToString();

            }
            catch
            { }
            if (ten_bc_cn != "")
            {
                ten_bc = ten_bc_cn;
            }
            string fileExcel = "";
            if (b_kieu_in == "E")
            {
                try
                {
                 
                    // Unlike the other Excel branches, c is not parsed from bse.ip here, so c and
                    // d are always 0 on this path.
                    float a = 0; float b = 0; float c = 0; float d = 0;

                    try
                    {
                        a = float.Parse(bse.ten_db);
                        b = float.Parse(bse.ten_dbo);
                    }
                    catch { };

                    c_excelmau.InputExcel(ds, ten_bc+".xml", @"output/",
                                     ref fileExcel, bse.ten_sv, a, b, c, d);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }



            }
            else
            {

                // The report branch ignores ten_bc and always opens tien_do_bao_phat_dtac.rpt.
                BC_KT kq = new BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                kq.Show();

            }
        
        }
        /// <summary>
        /// Customer debt summary for the code loai_dt + ma_dt. Unit 370 with type C queries
        /// BCN_THOP_DK_PS_TON_KH and shows the _370 report. Every other case queries
        /// BCN_THOP_DK_PS_TON_1. Both calls pass the period, the code, "VND", 0, and a flag that is
        /// "C" when chk_tt is ticked and "K" otherwise.
        /// </summary>
        void cn_kh_th(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string tt = "K";
            if (chk_tt.Checked) tt = "C";
            se.se_nsd bse = se.Fse_KTRA();
            if (bse.ma_dvi == "370" && loai_dt.Text == "C")
            {
                // At unit 370 with type C, user HCM gets a result only for code D371. Any other
                // code returns with nothing shown.
                if (bse.nsd == "HCM" && ma_kh != "D371") return;
                object[] parm = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, tt };
                dt = dbsql.Fdt_LKE(parm, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] parm = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, tt };
                dt = dbsql.Fdt_LKE(parm, "BCN_THOP_DK_PS_TON_1");
            }


            // The stt column is added untyped and numbered from 1. An empty result skips the loop.
            dt.Columns.Add("stt");
            if (dt.Rows.Count > 0)
            {
                for (int c = 0; c < dt.Rows.Count; c++)
                {
                    dt.Rows[c]["stt"] = c + 1;
                }
            }

            dt2 = dt.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            dt1.Columns.Add("nsd_ten_tct", typeof(string));
            dt1.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt1.Columns.Add("nsd_ten_dvi", typeof(string));
            dt1.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt1.Columns.Add("ten_nsd", typeof(string));
            dt1.Columns.Add("nsd_ktt", typeof(string));
            dt1.Columns.Add("nsd_gd", typeof(string));

            dt1.Columns.Add("loai_bc", typeof(string));
            dt1.Rows.Add();
            dt1.Rows[0][0] = "";
            dt1.Rows[0][1] = "";
            dt1.Rows[0][2] = bse.ten_dvi;
            dt1.Rows[0][3] = bse.dchi_dvi;
            dt1.Rows[0][4] = "";
            dt1.Rows[0][5] = "";
            dt1.Rows[0][6] = "";
            dt1.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt1.AcceptChanges();
            dt1.TableName = "CH";
            ds.Tables.Add(dt1);


            if (b_kieu_in == "E")
            {
                // The name is overwritten straight away, so the Excel branch always uses
                // cn_ct_ps_ton_960.xml.
                string ten_bc = "cn_ct_ps_ton";
                try
                {
                    ten_bc = "cn_ct_ps_ton_960";

                }
                catch { }

                string fileExcel = "";


                try
                {

                    float a = 0; float b = 0; float c = 0; float d = 0;

                    try
                    {
                        a = float.Parse(bse.ten_db);
                        b = float.Parse(bse.ten_dbo);
                        c = float.Parse(bse.ip);
                    }
                    catch { };

                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc+".xml", @"output/",
                                         ref fileExcel, bse.ten_sv, a, b, c, d);
                    }
                    catch (Exception)
                    { }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }



            }
            else
            {
                // The report window is opened only for unit 370 with type C in its own variant.
                // Any exception while opening it is caught and ignored, so nothing appears.
                try
                {
                    if (bse.ma_dvi == "370" && loai_dt.Text == "C")
                    {
                        BC_KT kq = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                        kq.Show();
                    }
                    else
                    {
                        BC_KT kq = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
                        kq.Show();
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Parameterless variant of the summary above, with the same query choice, HCM rule and
        /// header. It adds no stt column, does not rename the tables to BK and CH, and always opens
        /// a report window, never Excel.
        /// </summary>
        void cn_kh_th()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string tt = "K";
            if (chk_tt.Checked) tt = "C";
            se.se_nsd bse = se.Fse_KTRA();
            if (bse.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (bse.nsd == "HCM" && ma_kh != "D371") return;
                object[] parm = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, tt };
                dt = dbsql.Fdt_LKE(parm, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] parm = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, tt };
                dt = dbsql.Fdt_LKE(parm, "BCN_THOP_DK_PS_TON_1");
            }
            dt2 = dt.Copy();
            ds.Tables.Add(dt2);
            dt1.Columns.Add("nsd_ten_tct", typeof(string));
            dt1.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt1.Columns.Add("nsd_ten_dvi", typeof(string));
            dt1.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt1.Columns.Add("ten_nsd", typeof(string));
            dt1.Columns.Add("nsd_ktt", typeof(string));
            dt1.Columns.Add("nsd_gd", typeof(string));

            dt1.Columns.Add("loai_bc", typeof(string));
            dt1.Rows.Add();
            dt1.Rows[0][0] = "";
            dt1.Rows[0][1] = "";
            dt1.Rows[0][2] = bse.ten_dvi;
            dt1.Rows[0][3] = bse.dchi_dvi;
            dt1.Rows[0][4] = "";
            dt1.Rows[0][5] = "";
            dt1.Rows[0][6] = "";
            dt1.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);
            if (bse.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT kq = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                kq.Show();
            }
            else
            {
                BC_KT kq = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
                kq.Show();
            }
        }
        /// <summary>
        /// Same as the parameterless summary, except that cases other than unit 370 with type C
        /// query BCN_THOP_DK_PS_TON_TCT and open r_cn_thop_noite_lke_tct.rpt. The 370/C case,
        /// including the HCM/D371 rule, is unchanged.
        /// </summary>
        void cn_kh_th_tct()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string tt = "K";
            if (chk_tt.Checked) tt = "C";
            se.se_nsd bse = se.Fse_KTRA();
            if (bse.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (bse.nsd == "HCM" && ma_kh != "D371") return;
                object[] parm = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, tt };
                dt = dbsql.Fdt_LKE(parm, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] parm = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, tt };
                dt = dbsql.Fdt_LKE(parm, "BCN_THOP_DK_PS_TON_TCT");
            }
            dt2 = dt.Copy();
            ds.Tables.Add(dt2);
            dt1.Columns.Add("nsd_ten_tct", typeof(string));
            dt1.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt1.Columns.Add("nsd_ten_dvi", typeof(string));
            dt1.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt1.Columns.Add("ten_nsd", typeof(string));
            dt1.Columns.Add("nsd_ktt", typeof(string));
            dt1.Columns.Add("nsd_gd", typeof(string));

            dt1.Columns.Add("loai_bc", typeof(string));
            dt1.Rows.Add();
            dt1.Rows[0][0] = "";
            dt1.Rows[0][1] = "";
            dt1.Rows[0][2] = bse.ten_dvi;
            dt1.Rows[0][3] = bse.dchi_dvi;
            dt1.Rows[0][4] = "";
            dt1.Rows[0][5] = "";
            dt1.Rows[0][6] = "";
            dt1.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);
            if (bse.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT kq = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                kq.Show();
            }
            else
            {
                BC_KT kq = new BC_KT(ds, "r_cn_thop_noite_lke_tct.rpt", "");
                kq.Show();
            }
        }
    }

}
