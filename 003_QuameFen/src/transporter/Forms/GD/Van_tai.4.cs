/*
 * Computes the amount fields on the van_tai form from its inputs and from stored procedures, and
 * keeps the payment fields in line when the user leaves them. TINH_CUOC gathers the customer code,
 * weight, origin codes and options, asks VTAI_GTRI_CUOC_CHINH for a base value, then adds the
 * QUAYXE, THUKHAY, BOCXEP, DIEMROT, GIO and GIO_NGHI amounts into dvu_db, and finally writes
 * cuoc_chinh, dthu, tien_tt and tong_lx. It shares state with the rest of the partial class
 * through fields such as b_tong_cuoc, b_thoat and the b_ per-item amounts. dr_dichvu_Leave starts
 * the calculation, while tien_tt_Leave and giamgia_Leave adjust tien_tt afterwards against dthu
 * and giamgia, and tien_tt_Leave falls back to the b_tong_cuoc left by the last calculation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Cthuvien;

namespace transporter.Forms.GD
{
    public partial class van_tai : fnhap
    {
        /// <summary>
        /// Returns "K" when P_KTRA_TINH_CUOC fails or the base lookup comes back blank, and "C" in
        /// every other case, including when nothing is computed and when an exception is swallowed
        /// part way through. b_thoat is set to "C" only on the blank-base path.
        /// </summary>
        private string TINH_CUOC()
        {
            string kq = "C";
            if (P_KTRA_TINH_CUOC())
            {
                {
                    // The per-customer bang_cuoc parameter decides the mode: the value CUOCCHUNG
                    // skips the whole calculation and leaves every field untouched.
                    string loaitinhcuoc = lenh.FHOI_THAMSO("bang_cuoc", ma_kh.Text.ToUpper());
                    if (loaitinhcuoc != "CUOCCHUNG")
                    {
                        try
                        {
                            // Only a non-empty kluong_qd starts the calculation; the weight itself
                            // is read from kluong further down.
                            if (kluong_qd.Value.ToString() != "")
                            {
                                // noiphat1 is the ma_tinh of the row selected in kh_gui and
                                // noiphat2 the value of ddl_noiphat; bang_cuoc1 is filled later
                                // from the bang_cuoc_phat parameter and reused by the second
                                // DIEMROT pass. A missing selection throws here and the outer
                                // catch skips the whole calculation.
                                string noiphat1 = kh_gui.SelectedRow.Cells["ma_tinh"].Value.ToString(),
                                        noiphat2 = ddl_noiphat.Value.ToString(),
                                        bang_cuoc1 = "";

                                // A value longer than three characters is looked up in the ten
                                // column of se.b_dt_tinh and replaced by that row's ma_tinh; it is
                                // left as it is when Fi_TIM_ROW returns -1.
                                if (noiphat2.Length > 3)
                                {
                                    int so1 = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", noiphat2);
                                    if (so1 > -1)
                                    {
                                        noiphat2 = se.b_dt_tinh.Rows[so1]["ma_tinh"].ToString();
                                    }
                                }
                                double klg;
                                string dvudb1, loai_xe1;
                                int cuoc_chinh1, hang_khong1, lan_chuyen1;
                                int ngay_lamviec1, noiphat1_or_noiphat2;
                                string ng_kem1;
                                int loai_dichvu, cuoc_chinh_tp;
                                klg = 0;
                                loai_xe1 = "0";
                                // loai_xe1 keeps "0" when reading loai_xe throws, and klg stays 0
                                // when kluong cannot be parsed, so neither failure stops the
                                // calculation.
                                try
                                {
                                    loai_xe1 = loai_xe.Value.ToString();
                                }
                                catch
                                {

                                }
                                try
                                {
                                    klg = double.Parse(kluong.Value.ToString());
                                }
                                catch
                                {
                                }
                                lan_chuyen1 = 0;
                                // The weight is scaled by a million before conversion, so klg 1.25
                                // hands 1250000.0 to chuyen.OBJ_I; the result goes to
                                // VTAI_GTRI_CUOC_CHINH and, as text, to the QUAYXE, THUKHAY and
                                // BOCXEP lookups.
                                cuoc_chinh1 = chuyen.OBJ_I((klg * 1000000) + 0);
                                hang_khong1 = 0;
                                ng_kem1 = "";
                                cuoc_chinh_tp = 0;

                                dvudb1 = dr_hang.SelectedValue.ToString();

                                // dvu_db and pp_lx are reset because every later step adds to
                                // their current value through chuyen.OBJ_I; without the reset a
                                // second run would stack onto the previous total.
                                dvu_db.Value = "0"; pp_lx.Value = "0";

                                // The date from ngay_adung is converted once by chuyen.CNG_SO and
                                // passed to every lookup below.
                                ngay_lamviec1 = chuyen.CNG_SO(ngay_adung.Text);
                                noiphat1_or_noiphat2 = 0;


                                // For SWIREPN with dr_hang value 1 and loai_xe1 "0",
                                // VTAI_HOI_SO_CHUYEN returns a count for the plate, date, customer
                                // and soid. A count of 1 changes LBN to LB2 and HNI to HN2, a
                                // count above 1 changes them to LB3 and HN3, and 0 leaves noiphat2
                                // alone. An empty result makes Rows[0] throw and the outer catch
                                // skips the rest.
                                if ((ma_kh.Text.ToUpper() == "SWIREPN") & (dvudb1 == "1") & (loai_xe1 == "0"))
                                {
                                    b_so_chuyen_trung = 0;
                                    var b_update_so = soid.Text;
                                    object[] values8 = { bien_xe.Value.ToString(), chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text.ToUpper(), b_update_so };
                                    DataTable bang8 = dbsql.Fdt_LKE(values8, "VTAI_HOI_SO_CHUYEN");
                                    b_so_chuyen_trung = int.Parse(bang8.Rows[0]["so"].ToString());
                                    if (b_so_chuyen_trung == 1)
                                    {
                                        if (noiphat2 == "LBN") noiphat2 = "LB2";
                                        if (noiphat2 == "HNI") noiphat2 = "HN2";
                                    }
                                    if (b_so_chuyen_trung > 1)
                                    {
                                        if (noiphat2 == "LBN") noiphat2 = "LB3";
                                        if (noiphat2 == "HNI") noiphat2 = "HN3";
                                    }
                                }
                                // When dr_hang is 1, loai_xe1 is forced to "0" for every customer
                                // outside the four listed; this runs after the SWIREPN test, which
                                // therefore still sees the value read from loai_xe.
                                if (dvudb1 == "1")
                                {
                                    if ((ma_kh.Text.ToUpper() != "ANNAM") & (ma_kh.Text.ToUpper() != "SAMCO") & (ma_kh.Text.ToUpper() != "BIAVIETHA") & (ma_kh.Text.ToUpper() != "MAVIN"))
                                    {
                                        loai_xe1 = "0";
                                    }
                                }
                                if (lenh.FQL_KTRA("hang_khong") == "C")
                                {
                                    hang_khong1 = chuyen.OBJ_I(trong_tai.SelectedValue);
                                }



                                // chuxe1 goes into the first parameter array only; the second
                                // array passes kem_nguoi directly, so ANNAM sends "0" in the first
                                // lookup but kem_nguoi in the second.
                                string chuxe1 = "0";
                                if (ma_kh.Text.ToUpper() == "ANNAM")
                                {
                                    chuxe1 = "0";
                                }
                                else
                                {
                                    chuxe1 = kem_nguoi.Value.ToString();
                                }

                                // Any ky_thue other than "0" replaces both origin codes with HNI,
                                // overriding the SWIREPN renaming and the name lookup above.
                                if (ky_thue.Value.ToString() != "0")
                                {
                                    noiphat2 = "HNI";
                                    noiphat1 = "HNI";
                                }
                                try
                                {
                                    // The two arrays differ in the first value (customer code
                                    // versus the bang_cuoc_phat parameter), the tenth (chuxe1
                                    // versus kem_nguoi) and the last (ngay_nghi as 1 or 0 versus a
                                    // constant 0). The fourth and sixth values are always "0" and
                                    // 0.
                                    object[] values = { ma_kh.Text.ToUpper(), dvudb1, cuoc_chinh1, "0", noiphat2, noiphat1_or_noiphat2, ngay_lamviec1, loai_xe1, ky_thue.Value.ToString(), chuxe1, noiphat1, ngay_nghi.Checked ? 1 : 0 };
                                    bang_cuoc1 = lenh.FHOI_THAMSO("bang_cuoc_phat", ma_kh.Text.ToUpper());
                                    object[] values1 = { bang_cuoc1, dvudb1, cuoc_chinh1, "0", noiphat2, noiphat1_or_noiphat2, ngay_lamviec1, loai_xe1, ky_thue.Value.ToString(), kem_nguoi.Value.ToString(), noiphat1, 0 };


                                    DataTable b1 = new DataTable();
                                    b1 = dbsql.Fdt_LKE(values, "VTAI_GTRI_CUOC_CHINH");
                                    // The second lookup fills cuoc_lx from its first cell; any
                                    // failure, including an empty result, zeroes cuoc_lx and
                                    // tong_lx instead of stopping the calculation.
                                    try
                                    {
                                        DataTable b2 = dbsql.Fdt_LKE(values1, "VTAI_GTRI_CUOC_CHINH");
                                        cuoc_lx.Value = b2.Rows[0][0].ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        cuoc_lx.Value = 0;
                                        tong_lx.Value = 0;
                                    }


                                    // A blank first cell ends the method. The message appears only
                                    // when FQL_HOI_Q for Q returns "C", b_thoat becomes "C",
                                    // p_ktra is hidden and "K" is returned before any extras are
                                    // added, leaving dvu_db and pp_lx at "0". If b1 has no rows,
                                    // the index throws instead and the catch below lets the
                                    // calculation go on with a base of 0.
                                    if (b1.Rows[0][0].ToString() == "")
                                    {
                                        if (lenh.FQL_HOI_Q("CPN", "NTN", "Q") != "C")
                                        {
                                        }
                                        else
                                        {
                                            MessageBox.Show("loi:Chưa khai cước:loi");
                                        }

                                        b_thoat = "C";
                                        p_ktra.Visible = false;
                                        return "K";
                                    }
                                    else
                                    {
                                        // Otherwise p_ktra is shown unless FQL_HOI_Q for N returns
                                        // "C".
                                        if (lenh.FQL_HOI_Q("CPN", "NTN", "N") != "C")
                                        {
                                            p_ktra.Visible = true;
                                        }
                                        else
                                        {
                                            p_ktra.Visible = false;
                                        }
                                    }
                                    ng_kem1 = b1.Rows[0][0].ToString();



                                    // The returned text is split on commas. With more than one
                                    // part, the integer before the first comma is taken and raised
                                    // by one, so "1250,4" gives 1251. A single part is parsed
                                    // whole, so "1250" gives 1250. Text that int.Parse cannot
                                    // read, such as "1250.4", leaves cuoc_chinh_tp at 0.
                                    string[] cuoc_full = ng_kem1.Split(',');
                                    cuoc_chinh_tp = 0;
                                    try
                                    {
                                        if (cuoc_full.Length > 1)
                                        {
                                            cuoc_chinh_tp = int.Parse(cuoc_full[0]);
                                            cuoc_chinh_tp++;
                                        }
                                        else cuoc_chinh_tp = int.Parse(ng_kem1);

                                    }
                                    catch
                                    {
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // These six class fields are zeroed here so that a failed lookup
                                // below leaves 0 rather than an amount from an earlier run.
                                b_boc_xep = 0; b_quay_xe = 0; b_cuoc_rot = 0;
                                b_boc_xep_tp = 0; b_quay_xe_tp = 0; b_cuoc_rot_tp = 0;

                                // Each checked option follows one pattern. P_CUOC_DV is called
                                // with mode 2, the option code, cuoc_chinh1 and TQC. The first
                                // cell of the first row is parsed into the matching field, and
                                // that amount is added to dvu_db. A failed lookup leaves the field
                                // as it was.
                                if (quay_xe.Checked)
                                {
                                    try
                                    {
                                        DataTable ta = P_CUOC_DV(2, ma_kh.Text, "", "QUAYXE", cuoc_chinh1.ToString(), "TQC", 0, 0, "0", cuoc_chinh.Value.ToString(), "TQC", ngay_lamviec1, loai_xe1);
                                        b_quay_xe = int.Parse(ta.Rows[0][0].ToString());
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    try
                                    {
                                        DataTable ta = P_CUOC_DV(2, ma_kh.Text, ma_dtac.Value.ToString(), "QUAYXE", cuoc_chinh1.ToString(), "TQC", 0, 0, "0", cuoc_chinh.Value.ToString(), "TQC", ngay_lamviec1, loai_xe1);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    dvu_db.Value = b_quay_xe + chuyen.OBJ_I(dvu_db.Value);
                                }
                                else
                                {
                                    b_quay_xe = 0;
                                }



                                // Same pattern with THUKHAY, the amount kept in b_thu_khay.
                                if (thu_khay.Checked)
                                {
                                    try
                                    {
                                        DataTable ta = P_CUOC_DV(2, ma_kh.Text, "", "THUKHAY", cuoc_chinh1.ToString(), "TQC", 0, 0, "0", cuoc_chinh.Value.ToString(), "TQC", ngay_lamviec1, loai_xe1);
                                        b_thu_khay = int.Parse(ta.Rows[0][0].ToString());
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    try
                                    {
                                        DataTable ta = P_CUOC_DV(2, ma_kh.Text, ma_dtac.Value.ToString(), "THUKHAY", cuoc_chinh1.ToString(), "TQC", 0, 0, "0", cuoc_chinh.Value.ToString(), "TQC", ngay_lamviec1, loai_xe1);

                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    dvu_db.Value = b_thu_khay + chuyen.OBJ_I(dvu_db.Value);
                                }
                                else
                                {
                                    b_thu_khay = 0;
                                }

                                // Same pattern with BOCXEP, the amount kept in b_boc_xep.
                                if (boc_xep.Checked)
                                {
                                    try
                                    {
                                        DataTable ta = P_CUOC_DV(2, ma_kh.Text, "", "BOCXEP", cuoc_chinh1.ToString(), "TQC", 0, 0, "0", cuoc_chinh.Value.ToString(), "TQC", ngay_lamviec1, loai_xe1);

                                        b_boc_xep = int.Parse(ta.Rows[0][0].ToString());
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    try
                                    {
                                        DataTable ta = P_CUOC_DV(2, ma_kh.Text, ma_dtac.Value.ToString(), "BOCXEP", cuoc_chinh1.ToString(), "TQC", 0, 0, "0", cuoc_chinh.Value.ToString(), "TQC", ngay_lamviec1, loai_xe1);

                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    dvu_db.Value = b_boc_xep + chuyen.OBJ_I(dvu_db.Value);
                                }
                                else
                                {
                                    b_boc_xep = 0;
                                }


                                try
                                {
                                    // diem_rot is checked by ktra_tinh_th, copied into a DataTable
                                    // by grid2.Fdt_GRID_BANG and passed through bang.P_DON on
                                    // ma_tinh. The added loai column receives "1" on the rows that
                                    // make up b_so_rot_ngoai.
                                    ktra_tinh_th(diem_rot, "tinh");
                                    DataTable diem1t = grid2.Fdt_GRID_BANG(diem_rot);
                                    diem1t.TableName = "diem_nhan";
                                    bang.P_DON(ref diem1t, "ma_tinh");
                                    diem1t.Columns.Add("loai", typeof(string));
                                    string loai = "K";
                                    // noiotinh is the ma_tinh of the last row; an empty table
                                    // throws here and the catch below skips every DIEMROT amount.
                                    string noiotinh = diem1t.Rows[diem1t.Rows.Count - 1]["ma_tinh"].ToString();

                                    // Rows in noiphat1's province or in the last row's province
                                    // are never marked. For the others, the inner scan looks for a
                                    // same-province row already marked "1". loai is not set back
                                    // to "K" between rows, so from the first such match on, no
                                    // later row is marked. Example: provinces A, B, A, C, with the
                                    // pickup elsewhere and C last, mark the first A and B; the
                                    // second A then finds the first A and all further marking
                                    // stops.
                                    for (int i = 0; i < diem1t.Rows.Count; i++)
                                    {
                                        if (diem1t.Rows[i]["ma_tinh"].ToString() != noiphat1 & diem1t.Rows[i]["ma_tinh"].ToString() != noiotinh)
                                        {
                                            for (int j = 0; j < diem1t.Rows.Count; j++)
                                            {
                                                if (diem1t.Rows[j]["ma_tinh"].ToString() == diem1t.Rows[i]["ma_tinh"].ToString())
                                                {
                                                    if (diem1t.Rows[j]["loai"].ToString() == "1")
                                                    {
                                                        loai = "C";
                                                        break;
                                                    }
                                                }

                                            }
                                            if (loai == "K") diem1t.Rows[i]["loai"] = "1";
                                        }

                                    }

                                    try
                                    {
                                        // Shows the row count and takes the name and address from
                                        // the last row; a failure here is ignored, and the count
                                        // is still used below.
                                        lbl_so_rot.Text = diem1t.Rows.Count.ToString();
                                        P_TINH_TEN_MA(diem1t.Rows[diem1t.Rows.Count - 1]["tinh"].ToString());
                                        dc_nhan.Text = diem1t.Rows[diem1t.Rows.Count - 1]["ten"].ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    b_so_rot = diem1t.Rows.Count;
                                    int b_so_rot_ngoai = 0;
                                    try
                                    {
                                        // The value from bang.Fn_TIM_TONG over the loai column
                                        // becomes b_so_rot_ngoai; if it cannot be parsed, the
                                        // count stays 0.
                                        b_so_rot_ngoai = int.Parse(bang.Fn_TIM_TONG(diem1t, "loai").ToString());
                                    }
                                    catch
                                    {

                                    }
                                    // One row is subtracted besides the marked ones: 5 rows with 1
                                    // marked give 5 - 1 - 1 = 3, while a single row gives at most
                                    // 0, and the branch below needs b_so_rot above 1 in any case.
                                    int b_so_rot_trong_tuyen = b_so_rot - 1 - b_so_rot_ngoai;

                                    if (b_so_rot > 1)
                                    {
                                        int b_cuoc_rot1 = 0, b_cuoc_rot2 = 0;
                                        int b_cuoc_rot1_tp = 0, b_cuoc_rot2_tp = 0;
                                        string kieu_xe = "DIEMROT";
                                        // The first pass reads column 0, with HNI for
                                        // b_so_rot_trong_tuyen and QTE for b_so_rot_ngoai, and
                                        // adds the sum to dvu_db. The HNI lookup has no catch of
                                        // its own, so its failure skips the remaining DIEMROT
                                        // steps, including that addition.
                                        if (b_so_rot_trong_tuyen > 0)
                                        {
                                            DataTable diemrot = P_CUOC_DV(2, ma_kh.Text, "", kieu_xe, b_so_rot_trong_tuyen.ToString(), "HNI", 0, 0, "0", cuoc_chinh.Value.ToString(), "HNI", ngay_lamviec1, loai_xe1);
                                            b_cuoc_rot1 = int.Parse(diemrot.Rows[0][0].ToString());
                                        }
                                        if (b_so_rot_ngoai > 0)
                                        {
                                            try
                                            {
                                                DataTable diemrot = P_CUOC_DV(2, ma_kh.Text, "", kieu_xe, b_so_rot_ngoai.ToString(), "QTE", 0, 0, "0", cuoc_chinh.Value.ToString(), "QTE", ngay_lamviec1, loai_xe1);
                                                b_cuoc_rot2 = int.Parse(diemrot.Rows[0][0].ToString());
                                            }
                                            catch
                                            {

                                            }

                                        }
                                        try
                                        {
                                            b_cuoc_rot = b_cuoc_rot1 + b_cuoc_rot2;
                                        }
                                        catch
                                        {
                                        }
                                        dvu_db.Value = b_cuoc_rot + chuyen.OBJ_I(dvu_db.Value);

                                        // The second pass sends bang_cuoc1 instead of an empty
                                        // third argument and reads column 1. It adds the sum to
                                        // pp_lx, which later feeds tong_lx.
                                        try
                                        {
                                            // For an HNI origin, bang_cuoc1 NCC and a weight under
                                            // 1.6, three rows are taken off in this pass only: a
                                            // count of 5 becomes 2, and a count of 3 or fewer
                                            // skips the HNI lookup.
                                            if (noiphat2 == "HNI" & bang_cuoc1 == "NCC" & klg < 1.6)
                                            {
                                                b_so_rot_trong_tuyen -= 3;
                                            }
                                            if (b_so_rot_trong_tuyen > 0)
                                            {
                                                try
                                                {
                                                    DataTable diemrot = P_CUOC_DV(2, ma_kh.Text, bang_cuoc1, kieu_xe, b_so_rot_trong_tuyen.ToString(), "HNI", 0, 0, "0", cuoc_chinh.Value.ToString(), "HNI", ngay_lamviec1, loai_xe1);
                                                    b_cuoc_rot1_tp = int.Parse(diemrot.Rows[0][1].ToString());
                                                }
                                                catch
                                                {

                                                }
                                            }
                                            if (b_so_rot_ngoai > 0)
                                            {
                                                DataTable diemrot = P_CUOC_DV(2, ma_kh.Text, bang_cuoc1, kieu_xe, b_so_rot_ngoai.ToString(), "QTE", 0, 0, "0", cuoc_chinh.Value.ToString(), "QTE", ngay_lamviec1, loai_xe1);
                                                b_cuoc_rot2_tp = int.Parse(diemrot.Rows[0][1].ToString());
                                            }
                                            b_cuoc_rot_tp = b_cuoc_rot1_tp + b_cuoc_rot2_tp;
                                            pp_lx.Value = b_cuoc_rot_tp + chuyen.OBJ_I(pp_lx.Value);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        b_cuoc_rot = 0;
                                        b_cuoc_rot_tp = 0;
                                    }
                                }
                                catch (Exception ex)
                                {
                                }

                                // A non-zero gio_thuong or gio_nghi adds a GIO or GIO_NGHI amount
                                // to dvu_db, sending noiphat2 and noiphat1. These calls have no
                                // local catch, so a failure jumps to the outer catch and the
                                // totals below are not written.
                                if (gio_thuong.Value.ToString() != "0")
                                {
                                    DataTable giothuong = P_CUOC_DV(2, ma_kh.Text, "", "GIO", gio_thuong.Value.ToString(), noiphat2, 0, 0, "0", cuoc_chinh.Value.ToString(), noiphat1, ngay_lamviec1, loai_xe1);
                                    loai_dichvu = int.Parse(giothuong.Rows[0][0].ToString());
                                    dvu_db.Value = loai_dichvu + chuyen.OBJ_I(dvu_db.Value);
                                }

                                if (gio_nghi.Value.ToString() != "0")
                                {
                                    DataTable giothuong1 = P_CUOC_DV(2, ma_kh.Text, "", "GIO_NGHI", gio_nghi.Value.ToString(), noiphat2, 0, 0, "0", cuoc_chinh.Value.ToString(), noiphat1, ngay_lamviec1, loai_xe1);
                                    lan_chuyen1 = int.Parse(giothuong1.Rows[0][0].ToString());
                                    dvu_db.Value = lan_chuyen1 + chuyen.OBJ_I(dvu_db.Value);
                                }

                                // The total is the base cuoc_chinh_tp plus everything accumulated
                                // in dvu_db. It is kept unrounded in b_tong_cuoc and rounded to
                                // the nearest thousand with halves away from zero, so 1234500
                                // gives 1235000 and 1234499 gives 1234000.
                                int cuoc_chinh_full = cuoc_chinh_tp + chuyen.OBJ_I(dvu_db.Value);
                                b_tong_cuoc = cuoc_chinh_full;
                                double t = (Math.Round(cuoc_chinh_full / 1000.0, MidpointRounding.AwayFromZero)) * 1000;

                                // cuoc_chinh shows only the base, without the amounts added
                                // through dvu_db.
                                cuoc_chinh.Value = cuoc_chinh_tp;
                                // For pthuc "T", dthu gets the unrounded total and tien_tt is 0,
                                // the same value giamgia_Leave sets; otherwise both get the
                                // rounded total.
                                if (pthuc.SelectedValue.ToString() != "T")
                                {
                                    dthu.Value = t;
                                    tien_tt.Value = dthu.Value;
                                }
                                else
                                {
                                    dthu.Value = b_tong_cuoc;
                                    tien_tt.Value = 0;
                                }
                                // tong_lx is cuoc_lx plus pp_lx; int.Parse throws on text that is
                                // not a whole number, and the outer catch then leaves tong_lx as
                                // it was.
                                tong_lx.Value = int.Parse(cuoc_lx.Value.ToString()) + int.Parse(pp_lx.Value.ToString());
                            }
                            else
                            {
                                // With kluong_qd empty, the amount fields are cleared only when
                                // trang_thai reads "Điều phối"; in any other state they keep their
                                // values.
                                if (trang_thai.Text == "Điều phối")
                                {
                                    cuoc_chinh.Value = 0; dthu.Value = 0; giamgia.Value = 0; tien_tt.Value = 0; dvu_db.Value = 0;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            else
            {
                kq = "K";
            }
            return kq;
        }

        /// <summary>
        /// Recomputes when kluong has a value; the "C" or "K" result is discarded, so a blank base
        /// shows only through b_thoat and the hidden p_ktra.
        /// </summary>
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            {
                if (kluong.Value.ToString() != "")
                {
                    TINH_CUOC();
                }
            }
        }

        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #region su kien

        private void kluong_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies only in the "Đối soát" state. tien_tt may not exceed dthu minus giamgia, so dthu
        /// 1000000 with giamgia 100000 rejects 950000 and returns focus. A tien_tt of 0 resets dthu
        /// to b_tong_cuoc, the unrounded total from the last TINH_CUOC run.
        /// </summary>
        private void tien_tt_Leave(object sender, EventArgs e)
        {
            if (trang_thai.Text == "Đối soát")
            {
                if (chuyen.OBJ_I(tien_tt.Value) > (chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value)))
                {
                    MessageBox.Show("loi:Tổng cước thanh toán không hợp lệ:loi");
                    tien_tt.Focus();
                }
                else
                {
                    if (chuyen.OBJ_I(tien_tt.Value) == 0)
                    {
                        dthu.Value = b_tong_cuoc;
                    }
                }
            }
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Every key release in gr_lke calls CHUYEN_HANG, whichever key it was.
        /// </summary>
        private void gr_lke_KeyUp(object sender, KeyEventArgs e)
        {
            CHUYEN_HANG();
        }

        /// <summary>
        /// Follows the pthuc rule in TINH_CUOC: for "T", tien_tt is made read-only at 0; otherwise
        /// it becomes dthu minus giamgia, e.g. 1235000 - 35000 = 1200000. A null SelectedValue or
        /// any other exception is ignored and tien_tt stays as it was.
        /// </summary>
        private void giamgia_Leave(object sender, EventArgs e)
        {
            try
            {
                if (pthuc.SelectedValue.ToString() == "T")
                {
                    tien_tt.ReadOnly = true;
                    tien_tt.Value = 0;
                }
                else tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            }
            catch
            { }
        }
        #endregion
    }
}
