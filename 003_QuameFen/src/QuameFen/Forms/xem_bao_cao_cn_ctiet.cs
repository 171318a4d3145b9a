/*
 * Builds four reports from stored database queries and the values typed into the form's controls.
 * Each method runs a query named by a command string through dbsql, reshapes the rows into a "BK"
 * detail table, and builds a one-row "CH" header table with totals and labels. It then looks up or
 * derives a template name. For kind "E" it sends the DataSet to c_excelmau.InputExcel with the
 * ".xml" template; for any other kind it opens a BC_KT form with the ".rpt" template. The methods
 * are independent of each other: they share only the form's controls and the session object
 * returned by se.Fse_KTRA.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
//
using Cthuvien;
using transporter.Classes;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {  
        // KHDN
        void  cong_no_nvkd(string b_kieu)
        {
            // Reports detail totals for the staff code in ma_cbo over the ngay_d to ngay_c range.
            // Any exception that no inner block catches, including a failed query, ends in the
            // outer catch and shows the "no data" message.
            DataSet ds_du_lieu = new DataSet();
            DataTable dt_bang_ke = new DataTable();
            DataTable dt = new DataTable();
            try
            {
                se.se_nsd r_se = se.Fse_KTRA();
                // Both dates go to the query as numbers from chuyen.CNG_SO, followed by the staff
                // code as typed.
                Object[] l_tso =new Object[] {chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text};
                String l_ma_lenh="VTAI_BC_DT_CT_NVKD";
                dt_bang_ke = dbsql.Fdt_LKE(l_tso, l_ma_lenh) ;
                String l_ngay="";
                Double l_tklg=0, l_cuoc_chinh=0, l_cuoc_chinh_tt=0, l_cuoc_hx=0, l_phu_phi=0, l_tong=0,l_ppnl=0,l_vat=0,l_phi=0,l_dthu=0, l_ppnl_tn=0 , l_ppnl_qt=0, l_do=0, l_qt=0,
                l_tong_cuoc_qt=0,l_p_phi_qt=0,l_vat_qt=0,l_dthu_qt=0,l_tong_phi_qt=0,l_tong_phi_qd=0, l_cod=0, l_vat_cod=0, l_dthu_cod=0, l_bs=0, l_dthu_tron=0, l_vat_xl=0, l_cong_pp=0, l_cong_pp_dt=0, l_ppnl_lt=0 ;
                // Tính tổng
                l_tklg=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "kluong");
                // Each Fn_TIM_TONG call totals one named column over every row of the detail list,
                // so the query must return all of these columns.
                l_cuoc_chinh=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cuoc_chinh");
                l_cuoc_chinh_tt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cuoc_chinh_tt");
                l_cuoc_hx=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cuoc_hx");
                l_phu_phi=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "phu_phi");
                l_tong=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "tong");
                l_ppnl=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "ppnl");
                l_vat=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "vat");
                // Math.Round with no mode rounds a midpoint to the even neighbour, so a total of
                // 2.5 becomes 2.
                l_phi=Math.Round(Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "phi"));
                l_dthu=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "dthu");
                l_ppnl_tn=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "ppnl_tn"); 
                l_ppnl_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "ppnl_qt");
                // Derived totals: with cuoc_chinh 1000, ppnl 50 and phu_phi 200, l_do is 1250 and
                // l_qt is 1200.
                l_do=l_cuoc_chinh+l_ppnl+l_phu_phi;
                l_qt=l_cuoc_chinh+l_phu_phi;
                l_tong_cuoc_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "tong_cuoc_qt");
                l_p_phi_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "p_phi_qt");
                l_vat_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "vat_qt");
                l_dthu_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "dthu_qt");
                l_tong_phi_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "tong_phi_qt");
                l_tong_phi_qd=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "tong_phi_qd");
                l_cod=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cod");
                // Math.Round here also rounds to even: tong_phi_qd 12345 gives 1234.5, which
                // becomes 1234, and l_dthu_cod becomes 13579.
                l_vat_cod=Math.Round(l_tong_phi_qd*0.1);
                l_dthu_cod=l_tong_phi_qd+l_vat_cod;
                l_bs=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cc_bs");
                // With l_dthu at 1100, l_dthu_tron is 100 and l_vat_xl is 1000. These values, and
                // l_cong_pp, are fixed here from the unadjusted total, before the unit-specific
                // change to l_dthu further down.
                l_dthu_tron=Math.Round(l_dthu/11, 0, MidpointRounding.AwayFromZero);
                l_cong_pp=l_dthu;
                l_vat_xl=l_dthu-l_dthu_tron;
                l_cong_pp_dt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cc_ppnl"); 
                //
                int i_stt=0;

                // Numbers the rows and reformats their dates in place, before the table is copied
                // into the DataSet.
                for(int r_i=0;r_i<dt_bang_ke.Rows.Count;r_i++)
                {
                    // A row with an empty so_hieu keeps its existing stt and does not advance the
                    // counter, so numbering counts only rows that have a so_hieu.
                    if( dt_bang_ke.Rows[r_i]["so_hieu"].ToString()=="" )
                    {
                        dt_bang_ke.Rows[r_i]["stt"] = dt_bang_ke.Rows[r_i]["stt"];
                    }
                    else
                    {
                        dt_bang_ke.Rows[r_i]["stt"] = i_stt+1;
                        i_stt+=1;
                    }

                    l_ngay=dt_bang_ke.Rows[r_i]["ngay_ht"].ToString();
                    // ngay_ht comes in as yyyyMMdd digits and is rewritten as dd/MM/yyyy from
                    // substrings at offsets 6, 4 and 0. A value shorter than eight characters
                    // throws and ends in the outer catch.
                    dt_bang_ke.Rows[r_i]["ngay_ht"]=l_ngay.Substring(6, 2) +"/"+ l_ngay.Substring(4, 2) +"/"+ l_ngay.Substring(0, 4);
                }
                // The copy is taken after the loop, so the BK table carries the new numbering and
                // dates.
                dt=dt_bang_ke.Copy();
                dt.TableName="BK";
                ds_du_lieu.Tables.Add(dt);  // bang ke
                //
                Object[] l_tso2 =new Object[] {ma_cbo.Text};
                 l_ma_lenh="VTAI_MA_NSD_XEM";
                DataTable dt_thong_tin_user,  dt_thong_tin_user_f;
                dt_thong_tin_user_f=new DataTable();
                dt_thong_tin_user=new DataTable();
                try
                {
                    // Looks up the staff record by code. If this query throws, the columns below
                    // are never added, and the later positional writes fail.
                    dt_thong_tin_user=dbsql.Fdt_LKE(l_tso2, l_ma_lenh) ;
                    dt_thong_tin_user_f.TableName="CH";
                    // The header columns are written by index further down, so their order here
                    // fixes which value lands where; inserting a column shifts every later index.
                    dt_thong_tin_user_f.Columns.Add("ngay_d",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ngay_c",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ma_kh",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ten_kh",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dchi",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ngay_bc",typeof(System.String)); 
                    dt_thong_tin_user_f.Columns.Add("ten_cty",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dchi_cty",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ngaybc",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ten_tat",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("kluong",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("cuoc_chinh",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("phu_phi",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ppnl",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("vat",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dthu",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("mst",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_phi",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("so_dt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_cc_pp",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ppnl_tn",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ppnl_qt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("cuoc_chinh_tt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("cuoc_hx",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dthu_chu",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_cuoc_qt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("p_phi_qt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("vat_qt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dthu_qt",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_phi_qt",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_phi_qd",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_vat_xl",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_dt_xl",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_cc_bs",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("dt_lam_tron",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("phi_lam_tron",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("vat_lam_tron",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("dt_lam_tron_chu",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_cc_ppnl",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("lien_he",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("cod",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("phi",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("dchi_lh",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_dt_cod",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_dt_cod_chu",typeof(System.String));
                }
                catch(Exception)
                {}
                // Adds the single empty row that all header values are written into.
                dt_thong_tin_user_f.Rows.Add();
                    try
                    {
                        // Indexes 10 to 16 are kluong through dthu. Each group of writes sits in
                        // its own try, so a failure skips only the rest of that group.
                        dt_thong_tin_user_f.Rows[0][10]=chuyen.SO_CSO(l_tklg, 1);
                        dt_thong_tin_user_f.Rows[0][11]=chuyen.SO_CSO(l_cuoc_chinh, 1);
                        dt_thong_tin_user_f.Rows[0][12]=chuyen.SO_CSO(l_phu_phi, 1);
                        dt_thong_tin_user_f.Rows[0][13]=chuyen.SO_CSO(l_tong, 1);
                        dt_thong_tin_user_f.Rows[0][14]=chuyen.SO_CSO(l_ppnl, 1);
                        dt_thong_tin_user_f.Rows[0][15]=chuyen.SO_CSO(l_vat, 1);
                        dt_thong_tin_user_f.Rows[0][16]=chuyen.SO_CSO(l_dthu, 1);
                    }
                    catch
                    {}
                    // This group reads the staff row first. If the lookup returned no rows, index
                    // 17 onward in this group, including the amount in words, stays empty.
                    try
                    {
                        // The columns at indexes 17 and 19 (mst, so_dt) both receive the staff
                        // "ten" value.
                        dt_thong_tin_user_f.Rows[0][17]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        dt_thong_tin_user_f.Rows[0][18]=chuyen.SO_CSO(l_do, 1);
                        dt_thong_tin_user_f.Rows[0][19]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        dt_thong_tin_user_f.Rows[0][20]=chuyen.SO_CSO(l_qt, 1);
                        dt_thong_tin_user_f.Rows[0][21]=chuyen.SO_CSO(l_ppnl_tn, 1);
                        dt_thong_tin_user_f.Rows[0][22]=chuyen.SO_CSO(l_ppnl_qt, 1);
                        dt_thong_tin_user_f.Rows[0][23]=chuyen.SO_CSO(l_cuoc_chinh_tt, 1);
                        dt_thong_tin_user_f.Rows[0][24]=chuyen.SO_CSO(l_cuoc_hx, 1);
                        // For unit codes 750 and 751, l_dthu is changed before it is written in
                        // words. The change also reaches the value written at indexes 44 and 45,
                        // but not index 16, which was already written.
                        if( r_se.ma_dvi=="750"|| r_se.ma_dvi=="751")
                        {
                            if(ma_kh.Text=="VTC")
                            {
                                // VTC example: an l_dthu of 1100 gives 1000 after dividing by 1.1,
                                // then 833.33 after dividing by 1.2, then 41.67 at 5 percent,
                                // leaving 1058.33.
                                Double _dthu=0, _dthu_zitteo=0, _vat_zitteo=0, _dthu_fin=0;
                                        _dthu_zitteo = (l_dthu/1.1);
                                        _dthu_fin = (_dthu_zitteo/1.2);
                                        _vat_zitteo = (_dthu_fin * 0.05);
                                        _dthu = (l_dthu - _vat_zitteo);
                                l_dthu= _dthu;
                                dt_thong_tin_user_f.Rows[0][25]=chuyen.Fs_SO_CHU("VND", l_dthu.ToString(), "đồng");


                            }
                            else
                            {
                                // l_ppnl_lt is not assigned anywhere in this method, so it is 0
                                // here; 1100 becomes 1000 and then about 1100 again, up to
                                // floating-point error.
                                l_dthu=(l_dthu/1.1)-l_ppnl_lt;
                                l_dthu=l_dthu*1.1;
                                dt_thong_tin_user_f.Rows[0][25]=chuyen.Fs_SO_CHU("VND", l_dthu.ToString(), "đồng");
                            }
                        }
                        else
                        {
                            dt_thong_tin_user_f.Rows[0][25]=chuyen.Fs_SO_CHU("VND", l_dthu.ToString(), "đồng");
                        }
                        
                    }
                    catch
                    {}
                    
                    try
                    {
                        // Indexes 26 to 30 are formatted with 2 as SO_CSO's second argument; the
                        // rest of the group uses 1.
                        dt_thong_tin_user_f.Rows[0][26]=chuyen.SO_CSO(l_tong_cuoc_qt, 2);
                        dt_thong_tin_user_f.Rows[0][27]=chuyen.SO_CSO(l_p_phi_qt, 2);
                        dt_thong_tin_user_f.Rows[0][28]=chuyen.SO_CSO(l_vat_qt, 2);
                        dt_thong_tin_user_f.Rows[0][29]=chuyen.SO_CSO(l_dthu_qt, 2);
                        dt_thong_tin_user_f.Rows[0][30]=chuyen.SO_CSO(l_tong_phi_qt, 2);
                        // Indexes 31 to 33 are tong_phi_qd, tong_vat_xl and tong_dt_xl, and they
                        // receive l_tong_phi_qd, l_vat_cod and l_dthu_cod.
                        dt_thong_tin_user_f.Rows[0][31]=chuyen.SO_CSO(l_tong_phi_qd, 1);
                        dt_thong_tin_user_f.Rows[0][32]=chuyen.SO_CSO(l_vat_cod, 1);
                        dt_thong_tin_user_f.Rows[0][33]=chuyen.SO_CSO(l_dthu_cod, 1);
                        dt_thong_tin_user_f.Rows[0][34]=chuyen.SO_CSO(l_bs, 1);
                        dt_thong_tin_user_f.Rows[0][35]=chuyen.SO_CSO(l_cong_pp, 1);
                        dt_thong_tin_user_f.Rows[0][36]=chuyen.SO_CSO(l_vat_xl, 1);
                        dt_thong_tin_user_f.Rows[0][37]=chuyen.SO_CSO(l_dthu_tron, 1);
                        // Words for l_cong_pp, which holds the total from before the unit
                        // adjustment.
                        dt_thong_tin_user_f.Rows[0][38]=chuyen.Fs_SO_CHU("VND", l_cong_pp.ToString(), "đồng");
                        dt_thong_tin_user_f.Rows[0][39]=chuyen.SO_CSO(l_cong_pp_dt, 1);
                        dt_thong_tin_user_f.Rows[0][40]=dt_thong_tin_user.Rows[0]["lien_he"].ToString();

                        // cod and phi receive the raw doubles, not values passed through SO_CSO.
                        dt_thong_tin_user_f.Rows[0][41]=l_cod;
                        dt_thong_tin_user_f.Rows[0][42]=l_phi;
                    }
                    catch
                    {}

                    try
                    {
                        dt_thong_tin_user_f.Rows[0][43]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        // Uses the adjusted l_dthu: for unit 750 or 751 this amount differs from
                        // what index 16 shows.
                        dt_thong_tin_user_f.Rows[0][44]=chuyen.SO_CSO(l_dthu-l_cod, 1);
                        dt_thong_tin_user_f.Rows[0][45]=chuyen.Fs_SO_CHU("VND", (l_dthu-l_cod).ToString(), "đồng");
                    }
                    catch
                    {}

                    dt_thong_tin_user_f.Rows[0][0]=ngay_d.Text;
                    dt_thong_tin_user_f.Rows[0][1]=ngay_c.Text;
                    dt_thong_tin_user_f.Rows[0][2]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                    try
                    {
                        dt_thong_tin_user_f.Rows[0][3]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        dt_thong_tin_user_f.Rows[0][4]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        dt_thong_tin_user_f.Rows[0][5]=DateTime.Now.ToString("dd/MM/yyyy");
                    }
                    catch
                    {}
                    try
                    {
                        dt_thong_tin_user_f.Rows[0][6]=r_se.ten_dvi;
                        dt_thong_tin_user_f.Rows[0][7]=r_se.dchi_dvi;
                        // Builds the period label from the two date boxes as typed.
                        dt_thong_tin_user_f.Rows[0][8]="Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                        dt_thong_tin_user_f.Rows[0][9]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                    }
                    catch
                    {}
                    dt_thong_tin_user_f.AcceptChanges();
                    ds_du_lieu.Tables.Add(dt_thong_tin_user_f); 
                   
                
                // Base template name. The same name, plus ".xml" or ".rpt", selects the Excel or
                // report template.
                String l_bc="doanh_thu_nvkd_ct_230";
                try
                {
                    // A non-zero dr_mau index is appended as a suffix; for example, index 2 gives
                    // "doanh_thu_nvkd_ct_230_2".
                    String l_c_mau=dr_mau.SelectedIndex.ToString();
                    if (l_c_mau!="0")
                    {
                        l_bc=l_bc+"_"+l_c_mau;
                    }  
                } 
                catch 
                {
                    
                }
                String l_ten_f="";
                if (b_kieu == "E")
                {
                    try {
                        // mau_tb_h is never reassigned in this method, so it reaches InputExcel as
                        // 0.
                        float mau_tl=0;
                        float mau_tb=0;
                        float mau_tb_s=0;
                        float mau_tb_h=0;
                        try
                        {
                            // The three values are parsed from session string fields in order. The
                            // first failed parse leaves it and every later value at 0.
                            mau_tl=float.Parse(r_se.ten_db);
                            mau_tb=float.Parse(r_se.ten_dbo);
                            mau_tb_s=float.Parse(r_se.ip);
                        }
                        catch
                        {}
                        try
                        {
                            String phan_win_cn=r_se.ten_sv;
                            // phan_win_cn starts from the session's ten_sv and is replaced by a
                            // fixed image file name only for the two template names checked here.
                            if(l_bc=="DT_KH_CT_231_1") phan_win_cn="az.png";
                            if(l_bc=="DT_KH_CT_101_1") phan_win_cn="TDT.png";
                            // The catch directly around this call swallows export errors without a
                            // message; l_ten_f is passed by ref and is not read afterwards.
                            c_excelmau.InputExcel(ds_du_lieu, l_bc+".xml", "output/",ref l_ten_f, phan_win_cn,mau_tl, mau_tb, mau_tb_s, mau_tb_h);
                        }
                        
                        catch (Exception)
                        {
                            
                        }
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Any kind other than "E" opens the report viewer on the same DataSet.
                    BC_KT f = new BC_KT(ds_du_lieu,l_bc+".rpt","");
                    f.Show();
                }
            }
            catch(Exception)
            {
                // Reached by any failure not caught inside, such as a failed query, a short date
                // or a missing staff row.
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }
        
        // BD3
        void cong_no_dtac(string b_kieu)
        {
             // Reports partner debt detail for the partner in ma_dtac and the service in dvu. A
             // failed detail query shows its message and returns; failures in the header section
             // are swallowed without a message.
             DataSet  ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ct = new DataTable();
            Object[] l_tso =new Object[] {chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),ma_dtac.Text, dvu.Text};
            String l_ham="";
            try 
            {
                // The first query is run before the empty-partner check below, so it runs even
                // when ma_dtac is blank.
                dt = dbsql.Fdt_LKE(l_tso,"CPN_BC_CONG_NO_CTIET_DTAC_1") ;
            } 
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message) ;
                return;
            }
            // dt_ct is copied before the loop, so the numbering and date rewriting applied to dt
            // are not carried into the BK table.
            dt_ct=dt.Copy();
            for (int r_i=0;r_i<dt.Rows.Count;r_i++)
            {
                dt.Rows[r_i]["stt"]=r_i+1;
                l_ham=dt.Rows[r_i]["ngay_ht"].ToString();
                // The same yyyyMMdd to dd/MM/yyyy rewrite as above. Here it is outside any try, so
                // a short value throws out of the method.
                dt.Rows[r_i]["ngay_ht"]=l_ham.Substring(6, 2) +"/"+ l_ham.Substring(4, 2) +"/"+ l_ham.Substring(0, 4);
            }
            dt_ct.TableName="BK";
            ds.Tables.Add(dt_ct);
            // With no partner code, only a message is shown and no report is built.
            if (ma_dtac.Text=="")
            {
                MessageBox.Show("Nhập mã đối tác") ;
            }
            else
            {
                try
                {
                    Object[] l_tso2 =new Object[] {ma_dtac.Text};
                    DataTable dt_ma_kh=new DataTable();
                    // Looks up the partner's name and address by the same code.
                    dt_ma_kh=dbsql.Fdt_LKE(l_tso2,"CPN_MA_KH_CTIET") ;
                    DataTable dt1 = new DataTable();
                    dt1.Columns.Add("ngay_d",typeof(System.String));
                    dt1.Columns.Add("ngay_c",typeof(System.String));
                    dt1.Columns.Add("ma_kh",typeof(System.String));
                    dt1.Columns.Add("ten_kh",typeof(System.String));
                    dt1.Columns.Add("dchi",typeof(System.String));
                    dt1.Columns.Add("ngay_bc",typeof(System.String));
                    dt1.Columns.Add("ten_cty",typeof(System.String));
                    //
                    se.se_nsd r_se = se.Fse_KTRA();
                    // Only unit 750 gets the extra ghi_chu column, written by name below, so its
                    // layout has eight header columns instead of seven.
                    if (r_se.ma_dvi=="750")
                    {
                         dt1.Columns.Add("ghi_chu",typeof(System.String));
                    }
                    //
                    dt1.Rows.Add();
                    dt1.Rows[0][0]=ngay_d.Text;
                    dt1.Rows[0][1]=ngay_c.Text;
                    dt1.Rows[0][2]=ma_dtac.Text;
                    try
                    {
                        // A missing partner row leaves the name and address empty instead of
                        // stopping the report.
                        dt1.Rows[0][3]=dt_ma_kh.Rows[0]["ten"].ToString();
                        dt1.Rows[0][4]=dt_ma_kh.Rows[0]["dchi"].ToString();
                    }
                    catch
                    {}
                    dt1.Rows[0][5]=DateTime.Now.ToString("dd/MM/yyyy") ;
                    dt1.Rows[0][6]=r_se.ten_dvi;
                    if (r_se.ma_dvi=="750")
                    {
                        // This compares the control's Value, not its Text; the note is set only
                        // for "EMS".
                        if((ma_dtac.Value).ToString()=="EMS")
                        {
                            dt1.Rows[0]["ghi_chu"]="(Bảng kê đã bao gồm VAT + PPXD)";
                        }
                        else
                        {
                            dt1.Rows[0]["ghi_chu"]="";
                        }
                    }
                    //
                    dt1.AcceptChanges();
                    dt1.TableName="CH";
                    ds.Tables.Add(dt1);

                    String l_bc="cong_no_dtac";
                    try
                    {
                        DataTable doc_ttt;
                        // Reads the template name from PBP_KIEU_BC under key CONG_NO_DTAC. If that
                        // query fails or returns no row, "cong_no_dtac" is kept.
                        doc_ttt=dbsql.Fdt_LKE("CONG_NO_DTAC","PBP_KIEU_BC") ;
                        l_bc=doc_ttt.Rows[0]["ten_bc"].ToString();
                    } 
                    catch 
                    {
                        
                    }
                    
                    String l_ten_f="";
                    if (b_kieu == "E")
                    {
                        try {
                            float mau_tl=0;
                            float mau_tb=0;
                            try
                            {
                                mau_tl=float.Parse(r_se.ten_db);
                                mau_tb=float.Parse(r_se.ten_dbo);
                            }
                            catch
                            {}
                            // Only two parsed session values are used; the last two sizing
                            // arguments are passed as 0.
                            c_excelmau.InputExcel(ds, l_bc+".xml", "output/",ref l_ten_f, r_se.ten_sv,mau_tl, mau_tb, 0, 0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        BC_KT f = new BC_KT(ds,l_bc+".rpt","");
                        f.Show();
                    }
                }
                catch
                {}
            }
            
        }
    
        /// <summary>
        /// Builds the outbound-to-province list for the province in tinh_den. When b_so_cot is 2,
        /// rows are laid out as two side-by-side columns; any other value copies the rows as they
        /// are.
        /// </summary>
        void bd3_tinh(string b_kieu,int b_so_cot)
        {
            DataSet  ds = new DataSet();
            DataSet  ds_tam = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            int l_tui_so=0;
            try
            {
                // A blank or non-numeric bag number is sent as 0.
                l_tui_so=int.Parse(tui_so.Text);
            }
            catch
            {}
            String l_tinh=TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            String l_gio="";
            // When the time picker is hidden, "-1" is sent in place of a time.
            if (gio.Visible) l_gio=(gio.Value).ToString() ;
            else l_gio="-1";
            se.se_nsd r_se = se.Fse_KTRA();
            if (r_se.ma_dvi=="370")
            {
                // In unit 370, user HCM may only request province 700000. The single & evaluates
                // both sides, and the result is the same as with &&.
                if (r_se.nsd=="HCM"&l_tinh!="700000")
                {
                    MessageBox.Show("Loi:khong vuot quyen:loi") ;
                    return;
                }
            }
            Int32 l_t_d=chuyen.CNG_SO(ngay_d.Text);////Đổi ngày sang số
            // With ngay_c hidden, the end date equals the start date, giving a one-day range.
            Int32 l_t_c=l_t_d;
            if (ngay_c.Visible)
            {
                l_t_c=chuyen.CNG_SO(ngay_c.Text);////Đổi ngày sang số
            }
            // The query takes province, start, end, bag number, time, service and part type, in
            // this order.
            Object[] l_tso =new Object[] {l_tinh, l_t_d, l_t_c, l_tui_so,l_gio, (dich_vu.Value).ToString(), (loai_bp.Value).ToString()};
            try 
            {
                // Only the first table of the returned DataSet is used; an empty result stops with
                // a message.
                ds_tam = dbsql.Fds_LKE(l_tso,"CPN_BK_TINH") ;
                dt=ds_tam.Tables[0];                         //Lay thong tin cua table thu 0
                if (dt.Rows.Count==0)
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
            dt1 = new DataTable();
            // The result's first four columns are copied by position into the so_hieu, ma_kh,
            // kluong and ghi_chu slots of each half.
            if(b_so_cot==2)
            {
                
                dt1.Columns.Add("stt",typeof(System.String));
                dt1.Columns.Add("so_hieu",typeof(System.String));
                dt1.Columns.Add("ma_kh",typeof(System.String));
                dt1.Columns.Add("kluong",typeof(System.String));
                dt1.Columns.Add("ghi_chu",typeof(System.String));

                dt1.Columns.Add("stt_1",typeof(System.String));
                dt1.Columns.Add("so_hieu_1",typeof(System.String));
                dt1.Columns.Add("ma_kh_1",typeof(System.String));
                dt1.Columns.Add("kluong_1",typeof(System.String));
                dt1.Columns.Add("ghi_chu_1",typeof(System.String));

                // With 7 rows, l_chan is 3.5 and l_le is 3. Rows 0 to 2 pair with rows 3 to 5,
                // numbered 1 to 3 and 4 to 6, and row 6 is added below on its own.
                double l_chan=((double)dt.Rows.Count)/2;
                int l_le=(int)(Math.Floor(l_chan));
                for (int i = 0; i < l_le; i++)
                {
                    DataRow row = dt1.NewRow();
                    row[0]=i+1;
                    row[1]=dt.Rows[i][0].ToString();
                    row[2]=dt.Rows[i][1].ToString();
                    row[3]=dt.Rows[i][2].ToString();
                    row[4]=dt.Rows[i][3].ToString();
                    row[5]=i+l_le+1;
                    row[6]=dt.Rows[i+l_le][0].ToString();
                    row[7]=dt.Rows[i+l_le][1].ToString();
                    row[8]=dt.Rows[i+l_le][2].ToString();
                    row[9]=dt.Rows[i+l_le][3].ToString();
                    //stt_1. so_hieu_1, ma_kh_1, kluong_1, ghi_chu_1
                    dt1.Rows.Add(row);
                    dt1.AcceptChanges();
                }

                // For an odd count, the last row fills only the right half, numbered with the
                // total count. With a single row, the loop does nothing and only this row is made.
                if(l_le<Math.Ceiling(l_chan))
                {
                    DataRow row2 = dt1.NewRow();
                    row2[5]=dt.Rows.Count;
                    row2[6]=dt.Rows[(dt.Rows.Count-1)][0].ToString();
                    row2[7]=dt.Rows[(dt.Rows.Count-1)][1].ToString();
                    row2[8]=dt.Rows[(dt.Rows.Count-1)][2].ToString();
                    row2[9]=dt.Rows[(dt.Rows.Count-1)][3].ToString();
                    dt1.Rows.Add(row2);
                    dt1.AcceptChanges();
                }
            }
            else
            {
                // Any b_so_cot other than 2 keeps the query's columns unchanged.
                dt1=dt.Copy();
            }
            
            //
            dt1.TableName="BK";
            ds.Tables.Add(dt1);
            DataTable dt_thong_tin_tinh;
            // This lookup is not in a try; only reading its first row below has a fallback to an
            // empty name.
            dt_thong_tin_tinh=dbsql.Fdt_LKE(l_tinh,"CPN_MA_TINH_TEN");
            //
            DataTable dt2 = new DataTable();
            dt2.TableName="CH";
            dt2.Columns.Add("tinh",typeof(System.String));
            dt2.Columns.Add("tong",typeof(System.String));
            dt2.Columns.Add("ngay_ht",typeof(System.String));
            dt2.Columns.Add("ten_dvi",typeof(System.String));
            dt2.Columns.Add("ten_bc",typeof(System.String));
            dt2.Columns.Add("tong_kl",typeof(System.String));
            dt2.Rows.Add();
            try
            {
                dt2.Rows[0][0]=dt_thong_tin_tinh.Rows[0][0].ToString();
            }
            catch
            {
                dt2.Rows[0][0]="";
            }
            // tong is the number of rows, not a sum.
            dt2.Rows[0][1]=dt.Rows.Count;
            dt2.Rows[0][2]=ngay_d.Text;
            dt2.Rows[0][3]=r_se.ten_dvi;
            dt2.Rows[0][4]="BẢN KÊ ĐI TỈNH";
            // tong_kl stores the kluong sum as an unformatted double.
            dt2.Rows[0][5]=Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
            ds.Tables.Add(dt2);

                String ten_bc="bd3";
                try
                {
                    DataTable dt_lay_lenh;
                    // Reads the template name under key BD3_TINH, falling back to "bd3".
                    dt_lay_lenh=dbsql.Fdt_LKE("BD3_TINH","PBP_KIEU_BC") ;
                    ten_bc=dt_lay_lenh.Rows[0]["ten_bc"].ToString();
                }
                catch
                {}
                String ten_ff="";
                if (b_kieu == "E")
                {
                    try {
                        float mau_tl=0;
                        float mau_tb=0;
                        try
                        {
                            mau_tl=float.Parse(r_se.ten_db);
                            mau_tb=float.Parse(r_se.ten_dbo);
                        }
                        catch
                        {}
                        // Export errors are shown as a message; the last two sizing arguments are
                        // 0.
                        c_excelmau.InputExcel(ds, ten_bc+".xml", "output/",ref ten_ff, r_se.ten_sv,mau_tl, mau_tb, 0, 0);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT  f = new BC_KT(ds,ten_bc+".rpt","");
                    f.Show();
                }
        }
        /// <summary>
        /// Builds the air-freight list for one day and one bag number for the province in tinh. The
        /// header includes piece and weight totals, and the template name comes from the same
        /// BD3_TINH lookup as the province list.
        /// </summary>
        void bd3_tinh_hk(string b_kieu_in)
        {
            DataSet  ds = new DataSet();
            DataSet  ds_tam = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            int l_tui_so=0;
            try
            {
                l_tui_so=int.Parse(tui_so.Text);
            }
            catch
            {}
            String l_tinh=TRAN_KT.ma_tinh_bchinh(tinh.Text);
            // Maps the short codes HCM and DNG to numeric codes before the permission check, so a
            // converted HCM value passes the unit 370 check as 700000.
            if(l_tinh=="HCM") l_tinh="700000";
            if(l_tinh=="DNG") l_tinh="550000";
            String l_gio="0";
            if (gio.Visible) l_gio=(gio.Value).ToString() ;
            else l_gio="-1";
            se.se_nsd r_se = se.Fse_KTRA();
            if (r_se.ma_dvi=="370")
            {
                if (r_se.nsd=="HCM"&l_tinh!="700000")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi") ;
                    return; 
                }
                
            }
            // Only the start date is sent; there is no end date for this list.
            Object[] l_tso =new Object[] {l_tinh, chuyen.CNG_SO(ngay_d.Text), l_tui_so, l_gio, (dich_vu.Value).ToString(), (loai_bp.Value).ToString()};
            try 
            {
                ds_tam = dbsql.Fds_LKE(l_tso,"CPN_TINH_CTHU_NGAY_TUI_1") ;
                dt=ds_tam.Tables[0];
                if (dt.Rows.Count==0)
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
            // The rows go into BK as returned, without numbering or date changes.
            dt1=dt.Copy();
            dt1.TableName="BK";
            ds.Tables.Add(dt1);
            DataTable dt_thong_tin_tinh;
            dt_thong_tin_tinh=dbsql.Fdt_LKE(l_tinh,"CPN_MA_TINH_TEN");
            DataTable dt2 = new DataTable();
            dt2.TableName="CH";
            dt2.Columns.Add("tinh",typeof(System.String));
            dt2.Columns.Add("tong",typeof(System.String));
            dt2.Columns.Add("ngay_ht",typeof(System.String));
            dt2.Columns.Add("ten_dvi",typeof(System.String));
            dt2.Columns.Add("ten_bc",typeof(System.String));
            dt2.Columns.Add("gio",typeof(System.String));
            dt2.Columns.Add("so_kien",typeof(System.String));
            dt2.Columns.Add("tong_txt",typeof(System.String));
            dt2.Rows.Add();
            
            String l_so_kien;
            // Totals are formatted with 0 as SO_CSO's second argument before they are placed in
            // the header and the summary sentence.
            l_so_kien=chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "so_kien"), 0);
            String l_tong_kluong;
            l_tong_kluong=chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kluong"), 0);
            String l_tong_kluong_qd;
            l_tong_kluong_qd=chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kluong_qd"), 0);
            // Rows[0] is read without a guard, so the province lookup must return at least one
            // row, or the exception leaves the method.
            dt2.Rows[0][0]=dt_thong_tin_tinh.Rows[0][0].ToString();
            dt2.Rows[0][1]=l_tong_kluong;
            dt2.Rows[0][2]=ngay_d.Text;
            dt2.Rows[0][3]=r_se.ten_dvi;
            dt2.Rows[0][4]="BẢNG KÊ HÀNG KHÔNG";
            // gio.Text is written even when the time picker is hidden and "-1" was sent to the
            // query.
            dt2.Rows[0][5]=gio.Text;
            dt2.Rows[0][6]=l_so_kien;
            // Combines the piece count, the weight and the converted weight into one line of
            // summary text.
            dt2.Rows[0][7]="Tổng "+l_so_kien+" kiện, khối lượng "+l_tong_kluong+" kg, quy đổi "+l_tong_kluong_qd+" kg";
            ds.Tables.Add(dt2);
            String ten_bc="bd3";
            try
            {
                DataTable dt_lay_lenh;
                dt_lay_lenh=dbsql.Fdt_LKE("BD3_TINH","PBP_KIEU_BC") ;
                ten_bc=dt_lay_lenh.Rows[0]["ten_bc"].ToString();
            }
            catch
            {}
            String ten_excel="";
            if (b_kieu_in == "E")
            {
                try {
                    float mau_tl=0;
                    float mau_tb=0;
                    try
                        {
                            mau_tl=float.Parse(r_se.ten_db);
                            mau_tb=float.Parse(r_se.ten_dbo);
                        }
                        catch
                        {}
                    // Exports with the template name found above; a failure is shown as a message.
                    c_excelmau.InputExcel(ds, ten_bc+".xml", "output/",ref ten_excel, r_se.ten_sv,mau_tl, mau_tb, 0, 0);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds,ten_bc+".rpt","");
                f.Show();
            }
       }
    }
}
