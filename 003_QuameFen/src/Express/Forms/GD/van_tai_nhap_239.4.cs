/*
 * Computes the amounts for one entry on this form and writes them to its controls and to shared
 * form fields. TINH_CUOC reads the weight, the sender row, the destination grid and the option
 * controls. It settles on a destination code through the session tables se.b_dt_huyen and
 * se.b_dt_tinh and the VTAI_KTRA_TUYEN procedures. It then asks VTAI_GTRI_CUOC_CHINH_239 for the
 * base value and P_CUOC_DV for each checked option, and finishes by calling P_PHI. Fields such as
 * b_cuocbsung_tong, b_pphi_tong and b_tongcuoc_tong are added to on each pass rather than reset.
 * The Leave handlers start the work: dr_dichvu_Leave runs the calculation only for a positive
 * parsed weight.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Linq;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : fnhap
    {

        /// <summary>
        /// Returns "K" when P_KTRA_TINH_CUOC answers false or when the base lookup yields an empty
        /// first cell; otherwise returns "C". That includes the case where no kh_gui row matches,
        /// in which nothing is recalculated beyond the resets at the top. Most failures inside the
        /// pricing block are swallowed by empty catch blocks, so the controls keep whatever values
        /// had been written up to the failing step.
        /// </summary>
        private string TINH_CUOC()
        {
            double b_kluong;
            double tr_tai = 0;
            // Cleared first so that a run which stops early leaves zero here rather than the
            // previous result.
            cuoc_chinh.Value = 0;
            try
            {
                // A blank or non-numeric weight becomes 0 instead of aborting; luong below is
                // derived from this value.
                b_kluong = Double.Parse(kluong.Value.ToString());
            }
            catch (Exception)
            {
                b_kluong = 0;
            }
            // The per-drop values (*_drot) are reset on every call, unlike most of the *_tong
            // totals, which carry over between calls.
            b_cuocchinh_drot = 0;
            b_cuocbsung_drot = 0;
            b_tongcuoc_drot = 0;
            b_pphi_drot = 0;
            // b_ktra stays "K" unless the loop below finds the sender key; with "K" the whole
            // pricing block is skipped.
            b_ktra = "K";
            string tinh = "C";
            string ma_tinh = "";
            try
            {
                // ma_tinh is the origin code passed to every route and price lookup below; any
                // exception here leaves it empty.
                ma_tinh = kh_gui.SelectedRow.Cells["ma_bc"].Value.ToString();
                var ma_kho = kh_gui.Value.ToString();
                // Activates the first kh_gui row whose ma_kho cell equals the control's value and
                // stops at that row; later rows with the same key are never visited.
                for (int x = 0; x < kh_gui.Rows.Count; x++)
                {
                    if (kh_gui.Rows[x].Cells["ma_kho"].Value.ToString() == ma_kho)
                    {
                        kh_gui.Rows[x].Activate();
                        b_ktra = "C";
                        break;
                    }
                }
            }
            catch (Exception)
            {
                ma_tinh = "";
            }
            if ((ma_tinh == "") || (ma_tinh != ""))
            {
                if (b_ktra == "C")
                {
                    // Pricing only goes ahead when P_KTRA_TINH_CUOC returns true; otherwise p_ktra
                    // is hidden and "K" is returned.
                    if (P_KTRA_TINH_CUOC() == true)
                    {
                        string b_banggia = lenh.FHOI_THAMSO("bang_cuoc", ma_kh.Text.ToUpper());
                        string kenh = "";
                        try
                        {
                            // kenh stays empty when dr_kenh has no selection; it is the last
                            // positional argument of the base lookup.
                            kenh = dr_kenh.SelectedValue.ToString();
                        }
                        catch { }
                        try
                        {
                            
                            // The pricing runs only when kluong_qd has text; otherwise the else
                            // branch clears the amounts, and only when trang_thai reads "Điều
                            // phối".
                            if(kluong_qd.Value.ToString() != "")
                            {                              
                                

                                // The destination is copied from the tinh cell of the first
                                // diem_rot row. An empty grid throws here, and the outer catch
                                // then ends the calculation with the reset values.
                                ddl_noiphat.Value = diem_rot.Rows[0].Cells["tinh"].Value;
                               
                                string b_noi_nhan = ddl_noiphat.Value.ToString();
                                // b_noi_nhan2 keeps the untouched destination, because b_noi_nhan
                                // is rewritten by the district, name, count and ky_thue steps that
                                // follow.
                                string b_noi_nhan2 = ddl_noiphat.Value.ToString();                           
                                string hang = dr_hang.SelectedValue.ToString();
                                // ngay_kd is the date from ngay_adung converted by chuyen.CNG_SO;
                                // every lookup below receives it.
                                int ngay_kd = chuyen.CNG_SO(ngay_adung.Text);
                                string loaixe = "0";
                                try
                                {
                                    loaixe = loai_xe.Value.ToString();
                                }
                                catch (Exception) { }
                                // huyen_dt is the ma column of the matching se.b_dt_huyen row.
                                // When that column is blank, the row's ma_tinh column is used
                                // instead.
                                int dong_huyen = bang.Fi_TIM_ROW(se.b_dt_huyen, "ma", b_noi_nhan);
                                string huyen_dt = se.b_dt_huyen.Rows[dong_huyen]["ma"].ToString();
                                if (huyen_dt == "")
                                {
                                    huyen_dt = se.b_dt_huyen.Rows[dong_huyen]["ma_tinh"].ToString();
                                }
                                se.se_nsd user = se.Fse_KTRA();

                                if (ma_kh.Value.ToString() == "GHN" & user.ma_dvi == "230" & b_noi_nhan.Substring(0, 3).ToString() == "HNI" & ma_tinh == "LBN" || ma_tinh == "TOI")
                                {
                                    b_noi_nhan = b_noi_nhan2;
                                }
                                // When the district code differs from the destination,
                                // VTAI_KTRA_TUYEN is asked whether a route exists for this origin,
                                // destination, customer, hang, vehicle type and date. An empty
                                // first cell makes the district code the destination.
                                if (huyen_dt != b_noi_nhan)
                                {
                                    object[] b_dsach = new object[] { ma_tinh, b_noi_nhan, ma_kh.Text.ToUpper(), hang, loaixe, ngay_kd };
                                    DataTable kt_dchi = dbsql.Fdt_LKE(b_dsach, "VTAI_KTRA_TUYEN");
                                    if (kt_dchi.Rows[0][0].ToString() == "")
                                    {
                                        b_noi_nhan = huyen_dt;
                                    }
                                }
                                string t_banggia = "";
                                // Codes longer than three characters are looked up by the ten
                                // column of se.b_dt_tinh and replaced with that row's ma_tinh. For
                                // example, a name found at row 5 becomes row 5's ma_tinh; a name
                                // that is not found stays as it is.
                                if (b_noi_nhan.Length > 3)
                                {                                  
                                    int dong_tinh = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", b_noi_nhan);
                                    if (dong_tinh > -1)
                                    {
                                        b_noi_nhan = se.b_dt_tinh.Rows[dong_tinh]["ma_tinh"].ToString();                                
                                    }
                                }

                                int cuoc_tcong = 0;
                                int tcong = 0;
                                // luong is the parsed weight, and it is the quantity sent as a
                                // string to every P_CUOC_DV call below.
                                double luong = chuyen.OBJ_N(b_kluong);
                                double tr_luong = 0;
                                // tr_luong is trong_tai multiplied by 1,000,000 (1.5 gives
                                // 1500000). It stays 0 when the field is blank.
                                if (trong_tai.Text != "")
                                {
                                    try
                                    {
                                        tr_tai = Double.Parse(trong_tai.Value.ToString());
                                    }
                                    catch (Exception)
                                    {
                                        tr_tai = Double.Parse(trong_tai.Value.ToString());
                                    }
                                    
                                    tr_luong = chuyen.OBJ_N(tr_tai * 1000000);
                                }
                                int g_nhanh = 0;
                                string ddiem = "";
                                int kt = 0;
                                // Both are reset to "0" because cong_cuoc and b_pphi_tong later
                                // read dvu_db, and the MAP step reads pp_lx.
                                dvu_db.Value = "0";
                                pp_lx.Value = "0";
                                int chuyen_trung = 0;
                                // chuyen_trung is 1 only when ngay_nghi is checked and goes into
                                // the base lookup; the array built for the other route always
                                // sends 0.
                                if (ngay_nghi.Checked == true)
                                {
                                    chuyen_trung = 1;
                                }

                                // For one customer code with hang "1" and loaixe "0",
                                // VTAI_HOI_SO_CHUYEN counts entries by plate, date, customer and
                                // soid. A count of 1 switches LBN/HNI to LB2/HN2, more than 1
                                // switches them to LB3/HN3, and 0 leaves the code alone; for
                                // example, a count of 2 with "HNI" gives "HN3".
                                if (ma_kh.Text.ToUpper() == "SWIREPN" & hang == "1" & loaixe == "0")
                                {
                                    b_so_chuyen_trung = 0;
                                    string soky = soid.Text;                                   
                                    object[] strTruyen = new object[]
                                    {
                                        bien_xe.Value.ToString(), chuyen.CNG_SO(ngay_adung.Text),
                                        ma_kh.Text.ToUpper(),soky
                                    };
                                    DataTable b_dt_hoi = dbsql.Fdt_LKE(strTruyen, "VTAI_HOI_SO_CHUYEN");
                                    // int.Parse throws on an empty so value, and the outer catch
                                    // then ends the calculation.
                                    b_so_chuyen_trung = int.Parse(b_dt_hoi.Rows[0]["so"].ToString());
                                    if (b_so_chuyen_trung == 1)
                                    {
                                        if (b_noi_nhan == "LBN") b_noi_nhan = "LB2";
                                        if (b_noi_nhan == "HNI") b_noi_nhan = "HN2";
                                    }
                                    if (b_so_chuyen_trung > 1)
                                    {
                                        if (b_noi_nhan == "LBN") b_noi_nhan = "LB3";
                                        if (b_noi_nhan == "HNI") b_noi_nhan = "HN3";
                                    }

                                }
                                // When hang is "1", the vehicle type is forced to "0" except for
                                // three customer codes.
                                if (hang == "1")
                                {
                                    if (ma_kh.Text.ToUpper() != "ANNAM" & ma_kh.Text.ToUpper() != "SAMCO" & ma_kh.Text.ToUpper() != "MAVIN" )
                                    {
                                        loaixe = "0";
                                    }                                  
                                }
                                string kem_nguoi1 = "0";
                                // kem_nguoi1 is "0" for one customer code or when kem_nguoi has no
                                // value; otherwise it is the control's text.
                                if(ma_kh.Text.ToUpper() == "ANNAM" || kem_nguoi.Value == null)
                                {
                                    kem_nguoi1 = "0";
                                }
                                else
                                    kem_nguoi1 = kem_nguoi.Value.ToString();

                                // Any ky_thue other than "0" sets both the destination and the
                                // origin to "HNI", except for one customer value. This runs after
                                // the route check, so the override wins.
                                if (ky_thue.Value != null)
                                {
                                    if ((ky_thue.Value.ToString() != "0") && (ma_kh.Value.ToString() != "Snb"))
                                    {
                                        b_noi_nhan = "HNI";
                                        ma_tinh = "HNI";
                                    }
                                    
                                }
                                
                                // b_noi_nhan1 is a second destination, checked with
                                // VTAI_KTRA_TUYEN_TP against the original b_noi_nhan2. An empty
                                // answer gives the district code, and any other answer keeps the
                                // original.
                                string b_noi_nhan1 = huyen_dt;

                                if (huyen_dt != b_noi_nhan2)
                                {
                                    object[] b_dsach = new object[] { ma_tinh, b_noi_nhan2, ma_kh.Text.ToUpper(), hang, loaixe, ngay_kd };
                                    DataTable kt_dchi = dbsql.Fdt_LKE(b_dsach, "VTAI_KTRA_TUYEN_TP");
                                    if (kt_dchi.Rows[0][0].ToString() == "")
                                    {
                                        b_noi_nhan1 = huyen_dt;
                                    }
                                    else
                                    {
                                        b_noi_nhan1 = b_noi_nhan2;
                                    }
                                }

                                try 
                                {
                                    
                                    // A matching se.b_dt_ma_kh row with nnhan_hcm "1" selects
                                    // tr_luong instead of luong. The two arrays are then rebuilt
                                    // further down, and t_banggia (parameter bang_cuoc_phat) is
                                    // the value carried forward to the P_CUOC_DV calls that read
                                    // column 1.
                                    int dong_makh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());

                                    if (dong_makh > -1)
                                    {
                                        try
                                        {
                                            string khai_hai = se.b_dt_ma_kh.Rows[dong_makh]["nnhan_hcm"].ToString();
                                            if (khai_hai == "1")
                                            {
                                                b_gtri_phat = new object[]{
                                                    ma_kh.Text.ToUpper(), hang, tr_luong, ("0"), b_noi_nhan, g_nhanh, ngay_kd, loaixe, ky_thue.Value.ToString(),kem_nguoi1,ma_tinh,chuyen_trung
                                                };
                                                t_banggia = lenh.FHOI_THAMSO("bang_cuoc_phat", ma_kh.Text.ToUpper());
                                                b_gtri_thau = new object[]{
                                                    t_banggia, hang, tr_luong, ("0"), b_noi_nhan1, g_nhanh, ngay_kd, loaixe, ky_thue.Value.ToString(),kem_nguoi.Value.ToString(),ma_tinh,0
                                                };
                                            }
                                            else
                                            {
                                                b_gtri_phat = new object[]{
                                                    ma_kh.Text.ToUpper(), hang, luong, ("0"), b_noi_nhan, g_nhanh, ngay_kd, loaixe, ky_thue.Value == null ? "" : ky_thue.Value.ToString(),kem_nguoi1,ma_tinh,chuyen_trung
                                                };
                                                t_banggia = lenh.FHOI_THAMSO("bang_cuoc_phat", ma_kh.Text.ToUpper());
                                                b_gtri_thau = new object[]{
                                                    t_banggia, hang, luong, ("0"), b_noi_nhan1, g_nhanh, ngay_kd, loaixe, ky_thue.Value == null ? "" : ky_thue.Value.ToString(),kem_nguoi.Value == null ? "" : kem_nguoi.Value.ToString(),ma_tinh,0
                                                };
                                            }
                                        }
                                        catch (Exception)
                                        { }                              
                                    }

                                    DataTable dt_cc = new DataTable();
                                    // The parse of sokm can throw. Any exception in this try jumps
                                    // to the empty catch below and carries on to the option
                                    // charges with kt still 0.
                                    double sokm_dt = double.Parse(sokm.Value.ToString());
                                    string sokien = txtsokien.Value.ToString();
                                    // A blank count is sent as "0" in the sokien slot, while slot
                                    // 2 still carries the raw txtsokien text.
                                    if (sokien == "")
                                    {
                                        sokien = "0";
                                    }
                                    // Lấy giá trị cước chính từ db
                                    b_gtri_phat = new object[]
                                    {
                                        ma_kh.Text.ToUpper(), hang, txtsokien.Value.ToString() ,"0",
                                        b_noi_nhan, g_nhanh, ngay_kd, loaixe,
                                        ky_thue.Value == null ? "0" : ky_thue.Value.ToString(),
                                        kem_nguoi1, ma_tinh, chuyen_trung,
                                        sokien, kenh
                                    };
                                    // The procedure reads its arguments by position, so the 14
                                    // entries must stay in this order.
                                    dt_cc = dbsql.Fdt_LKE(b_gtri_phat, "VTAI_GTRI_CUOC_CHINH_239");

                                    try
                                    {
                                        DataTable b_cuoc_dtac = new DataTable();
                                        string biensothuong="";
                                        try
                                        {
                                            biensothuong = bien_xe.Value.ToString();
                                        }
                                        catch (Exception)
                                        {
                                        }                                    
                                        b_gtri_thau = new object[] {
                                            biensothuong
                                        };
                                        // cuoc_lx is looked up by plate (blank when bien_xe has no
                                        // value); any failure, including an empty result, sets it
                                        // to 0.
                                        b_cuoc_dtac = dbsql.Fdt_LKE(b_gtri_thau, "VTAI_GTRI_CUOC_DTAC");
                                        cuoc_lx.Value=b_cuoc_dtac.Rows[0][0].ToString();
                                    }
                                    catch (Exception)
                                    {
                                        cuoc_lx.Value = 0;
                                    }

                                    // An empty first cell means no base value exists. Only when
                                    // FQL_HOI_Q("CPN","NTN","Q") returns "C" are the amount fields
                                    // zeroed and the message shown; in both cases b_thoat becomes
                                    // "C" and "K" is returned before any option charge is
                                    // computed.
                                    if (dt_cc.Rows[0][0].ToString() == "")
                                    {
                                        if (lenh.FQL_HOI_Q("CPN", "NTN", "Q") != "C")
                                        {

                                        }
                                        else
                                        {
                                            
                                            cuoc_chinh.Value = 0;
                                            dvu_db.Value = 0;
                                            dthu.Value = 0;
                                            giamgia.Value = 0;
                                            tien_tt.Value = 0;
                                            cuoc_lx.Value = 0;
                                            pp_lx.Value = 0;
                                            tong_lx.Value = 0;
                                            giamgia_tp.Value = 0;
                                            tien_tt_tp.Value = 0;
                                            
                                            MessageBox.Show("loi:Chưa khai cước:loi");
                                        }
                                        b_thoat = "C";
                                                               
                                       
                                        p_ktra.Visible = false;

                                        return "K";
                                    }
                                    else
                                    {
                                        // p_ktra is shown unless FQL_HOI_Q("CPN","NTN","N")
                                        // returns "C".
                                        if (lenh.FQL_HOI_Q("CPN", "NTN", "N") != "C")
                                        {
                                            p_ktra.Visible = true;
                                        }
                                        else
                                        {
                                            p_ktra.Visible = false;
                                        }
                                        // A comma-separated result takes its first part plus one,
                                        // so "250000,3" gives 250001. A single number is used as
                                        // is, and a parse failure leaves kt at 0.
                                        ddiem = dt_cc.Rows[0][0].ToString();
                                        string[] b_cuoc = ddiem.Split(',');
                                        kt = 0;
                                        try
                                        {
                                            if (b_cuoc.Length > 1)
                                            {
                                                kt = int.Parse(b_cuoc[0]);
                                                kt++;
                                            }
                                            else
                                                kt = int.Parse(ddiem);
                                        }
                                        catch (Exception) { }
                                    }                                    

                                }
                                catch (Exception)
                                {

                                }
                                // The option amounts and their _tp counterparts are zeroed here so
                                // that an option left unchecked contributes nothing from an
                                // earlier run.
                                b_boc_xep = 0;
                                b_quay_xe = 0;
                                b_cuoc_rot = 0;
                                b_boc_xep_tp = 0;
                                b_quay_xe_tp = 0;
                                b_cuoc_rot_tp = 0;

                                if (chksieuthi.Checked == true)
                                {
                                    DataTable dt_scao = P_CUOC_DV(
                                   2, ma_kh.Text, "", "SIEUTHI", luong.ToString(), "HNI", 0, 0, "0", cuoc_chinh.Value.ToString(), "HNI", ngay_kd, loaixe);
                                    DataTable dt_scao1 = P_CUOC_DV(
                                    2, ma_kh.Text, t_banggia, "SIEUTHI", luong.ToString(), "HNI", 0, 0, "0", cuoc_chinh.Value.ToString(), "HNI", ngay_kd, loaixe);
                                    if (dt_scao.Rows.Count > 0)
                                    {
                                        int truchuyen = 0;
                                        int truchuyen1 = 0;
                                        try
                                        {
                                            truchuyen = chuyen.OBJ_I(dt_scao.Rows[0][0].ToString());
                                            truchuyen1 = chuyen.OBJ_I(dt_scao1.Rows[0][1].ToString());
                                        }
                                        catch (Exception)
                                        {
                                            truchuyen = 0;
                                            truchuyen1 = 0;
                                        }
                                    }

                                }

                                // The base for this option is cuoc_chinh, plus cuoc_rot for one
                                // customer code, or plus cuoc_rot and cuoc_bx for another. Column
                                // 0 of the result feeds b_thu_khay, and the t_banggia call's
                                // column 1 feeds b_thu_khay_tp.
                                if (thu_khay.Checked == true)
                                {
                                    // This parse sits outside the inner try, so a non-integer
                                    // cuoc_chinh ends the calculation through the outer catch
                                    // before the totals are written.
                                    int tcuoc = int.Parse(cuoc_chinh.Value.ToString());
                                    if (ma_kh.Text == "TVITA")
                                    {
                                        tcuoc += int.Parse(cuoc_rot.Value.ToString());
                                    }
                                    if (ma_kh.Text == "POEME")
                                    {
                                        tcuoc += int.Parse(cuoc_rot.Value.ToString()) + int.Parse(cuoc_bx.Value.ToString());
                                    }
                                    try
                                    {
                                        DataTable bdt_tkhay = P_CUOC_DV(
                                        2, ma_kh.Text, "", "THUKHAY", luong.ToString(), "TQC", 0, 0, "0", tcuoc.ToString(), "TQC", ngay_kd, loaixe);
                                        b_thu_khay = int.Parse(bdt_tkhay.Rows[0][0].ToString());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    try
                                    {
                                        DataTable b_tkhay_tp = P_CUOC_DV(
                                        2, ma_kh.Text, t_banggia, "THUKHAY", luong.ToString(), "TQC", 0, 0, "0", tcuoc.ToString(), "TQC", ngay_kd, loaixe);
                                        b_thu_khay_tp = int.Parse(b_tkhay_tp.Rows[0][1].ToString());
                                        cuoc_tkhay_tp.Value = b_thu_khay_tp;
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                                else
                                {
                                    b_thu_khay = 0;
                                }


                                cuoc_tkhay.Value = b_thu_khay;
                                // kynghi becomes 1 as soon as any row of diem_rot has a ma_tinh
                                // different from the origin; bill2 is then the destination, and
                                // otherwise it is "HNI".
                                if (chk2dau.Checked == true)
                                {
                                    DataTable bdt_nhan = grid2.Fdt_GRID_BANG(diem_rot);
                                    bdt_nhan.TableName = "diem_nhan";
                                    int kynghi = 0;
                                    for (int xx = 0; xx < bdt_nhan.Rows.Count; xx++)
                                    {
                                        if (bdt_nhan.Rows[xx]["ma_tinh"].ToString() != ma_tinh)
                                        {
                                            kynghi = 1;
                                            break;
                                        }
                                    }
                                    DataTable dt_bb = new DataTable();
                                    string bill2 = "";

                                    if (kynghi > 0)
                                    {
                                        bill2 = b_noi_nhan;
                                    }
                                    else
                                    {
                                        bill2 = "HNI";
                                    }

                                    try
                                    {
                                        if (ma_kh.Text != "DKSH")
                                        {
                                            if (ma_kh.Text == "HOANGLAM")
                                            {
                                                string huyenlen2 = bdt_nhan.Rows[bdt_nhan.Rows.Count - 1]["huyen"].ToString();
                                                // String.Contains on the comma-joined list matches
                                                // any substring, so a last-row huyen such as "LBN"
                                                // selects "HNI" and anything not contained selects
                                                // "TQC".
                                                if ("BD2,BTL,CGY,DDA,HAG,GLM,HBT,HKM,HMI,LBN,NTL,TXN,THO".Contains(huyenlen2))
                                                {
                                                    bill2 = "HNI";
                                                }
                                                else
                                                {
                                                    bill2 = "TQC";
                                                }
                                            }
                                            // Only a bill2 of exactly "HNI" prices with "HNI";
                                            // every other value, including a destination code,
                                            // prices with "TQC". The else branch for one customer
                                            // code uses the real destination and origin instead.
                                            if (bill2 == "HNI")
                                            {
                                                dt_bb = P_CUOC_DV(
                                                2, ma_kh.Text, "", "BOCXEP", luong.ToString(), "HNI", 0, 0, "0", cuoc_chinh.Value.ToString(), "HNI", ngay_kd, loaixe);
                                            }
                                            else
                                            {
                                                dt_bb = P_CUOC_DV(
                                                2, ma_kh.Text, "", "BOCXEP", luong.ToString(), "TQC", 0, 0, "0", cuoc_chinh.Value.ToString(), "TQC", ngay_kd, loaixe);
                                            }
                                        }
                                        else
                                        {
                                            dt_bb = P_CUOC_DV(
                                           2, ma_kh.Text, "", "BOCXEP", luong.ToString(), b_noi_nhan, 0, 0, "0", cuoc_chinh.Value.ToString(), ma_tinh, ngay_kd, loaixe);
                                        }
                                        // The value is doubled, so 50000 from column 0 becomes
                                        // 100000; the _tp value below takes column 1 and is
                                        // doubled too.
                                        b_boc_xep = int.Parse(dt_bb.Rows[0][0].ToString()) * 2;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    try
                                    {
                                        DataTable bdt_bcao_tp = new DataTable();
                                        if (bill2 == "HNI")
                                        {
                                            bdt_bcao_tp = P_CUOC_DV(
                                                            2, ma_kh.Text, t_banggia, "BOCXEP", luong.ToString(), "HNI", 0, 0, "0", cuoc_chinh.Value.ToString(), "HNI", ngay_kd, loaixe);
                                        }
                                        else
                                        {
                                            bdt_bcao_tp = P_CUOC_DV(
                                                            2, ma_kh.Text, t_banggia, "BOCXEP", luong.ToString(), "TQC", 0, 0, "0", cuoc_chinh.Value.ToString(), "TQC", ngay_kd, loaixe);
                                        }
                                        b_boc_xep_tp = int.Parse(bdt_bcao_tp.Rows[0][1].ToString()) * 2;
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }

                                // Same pattern as thu_khay with option QUAYXE: one customer code
                                // adds cuoc_rot to the base. Column 0 feeds b_quay_xe and column 1
                                // of the t_banggia call feeds b_quay_xe_tp.
                                if (quay_xe.Checked == true)
                                {
                                    int tcuoc = int.Parse(cuoc_chinh.Value.ToString());
                                    if (ma_kh.Text == "TVITA")
                                    {
                                        tcuoc += int.Parse(cuoc_rot.Value.ToString());
                                    }

                                    try
                                    {
                                        DataTable bdt_qxe = P_CUOC_DV(
                                        2, ma_kh.Text, "", "QUAYXE", luong.ToString(), "TQC", 0, 0, "0", tcuoc.ToString(), "TQC", ngay_kd, loaixe);
                                        b_quay_xe = int.Parse(bdt_qxe.Rows[0][0].ToString());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    try
                                    {
                                        DataTable b_qxe_tp = P_CUOC_DV(
                                        2, ma_kh.Text, t_banggia, "QUAYXE", luong.ToString(), "TQC", 0, 0, "0", tcuoc.ToString(), "TQC", ngay_kd, loaixe);
                                        b_quay_xe_tp = int.Parse(b_qxe_tp.Rows[0][1].ToString());
                                        cuoc_qxe_tp.Value = b_quay_xe_tp.ToString();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    b_quay_xe = 0;
                                    cuoc_qxe_tp.Value = 0;

                                }

                                cuoc_qxe.Value = b_quay_xe;


                                // The GIO and GIO_NGHI lookups run only for hour values other than
                                // "0" and are not wrapped in their own try, so a parse failure
                                // ends the calculation. Their sum goes to them_gio.
                                if (gio_thuong.Value.ToString() != "0")
                                {
                                    DataTable bdt_gio = P_CUOC_DV(
                                        2, ma_kh.Text, "", "GIO", gio_thuong.Value.ToString(), b_noi_nhan, 0, 0, "0", cuoc_chinh.Value.ToString(), ma_tinh, ngay_kd, loaixe);
                                    tcong = int.Parse(bdt_gio.Rows[0][0].ToString());
                                }
                                if (gio_nghi.Value.ToString() != "0")
                                {
                                    DataTable bdt_gio = P_CUOC_DV(
                                        2, ma_kh.Text, "", "GIO_NGHI", gio_nghi.Value.ToString(), b_noi_nhan, 0, 0, "0", cuoc_chinh.Value.ToString(), ma_tinh, ngay_kd, loaixe);
                                    cuoc_tcong = int.Parse(bdt_gio.Rows[0][0].ToString());
                                }
                                them_gio.Value = tcong + cuoc_tcong;

                                //Chú Nhật Map
                                if (ma_kh.Text.ToUpper() == "MAP" & ky_thue.SelectedIndex == 4)
                                {
                                    // For the MAP customer with ky_thue at index 4, the chu_nhat
                                    // index (-1 counts as 0) scales the fixed rates. For example,
                                    // index 2 gives kt = 2400000 and 1412000 is added to pp_lx for
                                    // cuoc_lx; this replaces the looked-up kt.
                                    int so_cn = chu_nhat.SelectedIndex;
                                    if (so_cn == -1) so_cn = 0;
                                    int cuoc_cn = so_cn * 1200000;
                                    int phi_cn = so_cn * 706000;
                                    kt = cuoc_cn;

                                    cuoc_chinh.Value = (cuoc_cn + chuyen.OBJ_I(dvu_db.Value)).ToString();
                                    if (phi_cn != 0)
                                    {
                                        cuoc_lx.Value = (phi_cn + chuyen.OBJ_I(pp_lx.Value)).ToString();
                                    }
                                }


                                // The total is kt plus dvu_db; b_kct rounds it to the nearest
                                // thousand with halves going up, so 1234500 gives 1235000 and
                                // 1234499 gives 1234000.
                                int cong_cuoc = kt + chuyen.OBJ_I(dvu_db.Value);
                                b_tong_cuoc = cong_cuoc;
                                double b_kct = System.Math.Round(cong_cuoc / 1000.0, MidpointRounding.AwayFromZero) * 1000;

                                // b_cuocchinh_tong is reset before kt is added, while
                                // b_cuocbsung_tong and b_pphi_tong keep adding across calls.
                                b_cuocchinh_tong = 0;
                                b_cuocchinh_tong += kt;
                                // float.Parse throws on a blank phi_khac or dvu_db, and the outer
                                // catch then skips the totals and P_PHI.
                                b_cuocbsung_tong += float.Parse(phi_khac.Value.ToString());
                                b_pphi_tong += float.Parse(dvu_db.Value.ToString());

                                b_pphi_drot = float.Parse(dvu_db.Value.ToString());
                                cuoc_chinh.Value = b_cuocchinh_tong;
                                b_cuocchinh_drot = kt;
                                b_cuocbsung_drot = float.Parse(phi_khac.Value.ToString());

                                // Any pthuc other than "T" adds the rounded b_kct to the running
                                // total and copies dthu into tien_tt. "T" adds the unrounded total
                                // and sets tien_tt to 0.
                                if (pthuc.SelectedValue.ToString() != "T")
                                {
                                    b_tongcuoc_tong += b_kct;
                                    b_tongcuoc_drot = b_kct;
                                    dthu.Value = b_tongcuoc_tong;
                                    tien_tt.Value = dthu.Value;
                                }
                                else
                                {
                                    b_tongcuoc_tong += b_tong_cuoc;
                                    b_tongcuoc_drot = b_tong_cuoc;
                                    dthu.Value = b_tongcuoc_tong;
                                    tien_tt.Value = 0;
                                }
                                // P_PHI runs only on this path, after dthu, tien_tt and the *_drot
                                // values have been set.
                                P_PHI();
                            }
                            else
                            {
                                if (trang_thai.Text == "Điều phối")
                                {
                                    cuoc_chinh.Value = 0;
                                    dthu.Value = 0;
                                    giamgia.Value = 0;
                                    tien_tt.Value = 0;
                                    dvu_db.Value = 0;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            
                        }
                    }
                    else
                    {
                        tinh = "K";
                        p_ktra.Visible = false;
                        return "K";
                    }
                }
            }
            else
            {
                tinh = "K";
                cuoc_chinh.Value = 0;
                dvu_db.Value = 0;
                dthu.Value = 0;
                giamgia.Value = 0;
                tien_tt.Value = 0;
                cuoc_lx.Value = 0;
                pp_lx.Value = 0;
                tong_lx.Value = 0;
                giamgia_tp.Value = 0;
                tien_tt_tp.Value = 0;
                if (ma_kh.Text != "")
                {
                    p_ktra.Visible = true;
                }
                else
                {
                    p_ktra.Visible = false;
                }
            }
            return tinh;
        }
        /// <summary>
        /// Recalculates when the service control loses focus, but only for a weight above 0. A
        /// blank or non-numeric weight, and any exception thrown from TINH_CUOC, are swallowed.
        /// </summary>
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            double b_kluong;           
            try
            {
                b_kluong = Double.Parse(kluong.Value.ToString());
                if (b_kluong > 0)
                {
                    TINH_CUOC();
                }
            }
            catch (Exception)
            {
                
            }

        }

        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// ma_kh_lhe is called only for a non-empty customer code.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if(ma_kh.Text != "")
            {
                ma_kh_lhe();
            }
        }

        private void kluong_Leave(object sender, EventArgs e)
        {

        }
    }
}
