/*
 * Computes the freight charges for one transport entry on the van_tai_nhap form and writes them
 * into the form's fields. TINH_CUOC checks that the chosen pickup point exists in the kh_gui grid
 * and passes P_KTRA_TINH_CUOC. It then settles the destination and vehicle codes and fetches the
 * base charge through Cthuvien.dbsql.Fdt_LKE stored procedures. Optional surcharges come from
 * P_CUOC_DV, and the method finishes by adding the results to running b_*_tong fields and calling
 * P_PHI. The per-entry b_*_drot fields are reset on each call, but the b_*_tong totals are only
 * added to here, so they keep growing across calls. The leave handlers at the end call TINH_CUOC
 * again when the user leaves a field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using DevComponents.DotNetBar;
using System.Drawing.Printing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : fnhap
    {
        /// <summary>
        /// Returns "C" when the calculation runs to its end, and also when the pickup point is set
        /// but not found in kh_gui, since that case skips every branch. It returns "K" when the
        /// pickup point is empty, when P_KTRA_TINH_CUOC fails, when a SqlException occurs, or when
        /// no base charge is configured.
        /// </summary>
        string TINH_CUOC()
        {
            // Both stay 0 when their controls hold nothing parseable. A weight of 0 also turns off
            // the pickup-point error message below.
            double d_klg = 0;
            double d_tl_tai = 0;
            try
            {
                // A null Value becomes "" through the concatenation, which double.Parse rejects,
                // so the empty catch leaves d_klg at 0.
                d_klg = double.Parse(kluong.Value + "");
            }
            catch { }
            // Only the per-entry values are cleared here. The matching b_*_tong totals are
            // incremented further down and are never reset in this method.
            b_cuocchinh_drot = 0;
            b_cuocbsung_drot = 0;
            b_tongcuoc_drot = 0;
            b_pphi_drot = 0;
            // b_ktra becomes "C" only when the loop below finds a grid row whose ma_kho equals
            // kh_gui's value.
            b_ktra = "K";
            string ls_ret = "C";
            string ls_noidong = "";
            try
            {

                // If kh_gui has no selected row, this line throws and the catch empties
                // ls_noidong, which sends control to the branch that zeroes all charge fields.
                ls_noidong = kh_gui.SelectedRow.Cells["ma_tinh"].Value + "";
                string ls_dluong = kh_gui.Value + "";
                // The search is linear. The first matching row is activated and the loop stops, so
                // later duplicates of the same ma_kho are ignored.
                for (int i = 0; i < kh_gui.Rows.Count; i++)
                {
                    if (kh_gui.Rows[i].Cells["ma_kho"].Value + "" == ls_dluong)
                    {
                        kh_gui.Rows[i].Activate();
                        b_ktra = "C";
                        break;

                    }
                }
            }

            catch
            {

                // The message appears only when a positive weight was entered, so an empty entry
                // clears its charges without warning the user.
                if (d_klg > 0)
                    MessageBox.Show("nơi đóng hàng không đúng: " + kh_gui.Text);
                ls_noidong = "";

            }
            if (ls_noidong != "")
            {
                if (b_ktra == "C")
                {
                    // When this check fails, the method returns "K" at once and leaves the charge
                    // fields as they are.
                    if (P_KTRA_TINH_CUOC())
                    {
                        string ls_bang_cuoc = Cthuvien.lenh.FHOI_THAMSO("bang_cuoc", ma_kh.Text.ToUpper());
                        string ls_kenh_db = "";
                        try
                        {
                            // A null SelectedValue becomes ""; this value is passed to the stored
                            // procedure only in the zero-distance branch.
                            ls_kenh_db = dr_kenh.SelectedValue + "";
                        }
                        catch { }
                        // Any exception in this block that is not a SqlException handled inside
                        // lands in the empty catch at its end. The method then returns "C" with
                        // whatever fields were already written.
                        try
                        {
                            // With no converted weight, nothing is calculated. Charges are zeroed
                            // only while trang_thai shows the specific status text.
                            if (kluong_qd.Value + "" != "")
                            {
                                // Both start as the ddl_noiphat value. ma_tinh may be rewritten by
                                // the route rules below, while ddl_tinh keeps the user's original
                                // choice for the partner-side check.
                                string ma_tinh = ddl_noiphat.Value + "";
                                string ddl_tinh = ddl_noiphat.Value + "";
                                string ls_tuy_chon = dr_hang.SelectedValue + "";
                                int i_ngay = Cthuvien.chuyen.CNG_SO(ngay_adung.Text);
                                string ls_loai_xe = "0";
                                try
                                {
                                    ls_loai_xe = loai_xe.Value + "";
                                }
                                catch { }

                                // The row is located in the shared b_dt_huyen table. The code in
                                // its "ma" column is taken as the reference destination, and its
                                // "ma_tinh" column is used when "ma" is empty.
                                int i_dt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_huyen, "ma", ma_tinh);
                                string ma_tinh_dt = Convert.ToString(Cthuvien.se.b_dt_huyen.Rows[i_dt]["ma"]);
                                if (ma_tinh_dt == "")
                                {
                                    ma_tinh_dt = Convert.ToString(Cthuvien.se.b_dt_huyen.Rows[i_dt]["ma_tinh"]);
                                }
                                Cthuvien.se.se_nsd gr = Cthuvien.se.Fse_KTRA();
                                // Uses non-short-circuit &, so every operand, including the
                                // Substring call, is evaluated even when an earlier test is false.
                                if (ma_kh.Value + "" == "GHN" & gr.ma_dvi == "230" & ma_tinh.Substring(0, 3).ToString() == "HNI" & (ls_noidong =="LBN" || ls_noidong== "TOI"))
                                {
                                    ma_tinh = ddl_tinh;
                                }
                                // When the selected code differs from the table's code,
                                // VTAI_KTRA_TUYEN checks the route. An empty first cell in the
                                // result means no route exists, so the reference code from
                                // b_dt_huyen is used instead.
                                if (ma_tinh_dt != ma_tinh)
                                {
                                    object[] tt1 = new object[] { ls_noidong, ma_tinh, ma_kh.Text.ToUpper(), ls_tuy_chon, ls_loai_xe, i_ngay };
                                    DataTable tttt1 = Cthuvien.dbsql.Fdt_LKE(tt1, "VTAI_KTRA_TUYEN");
                                    if (tttt1.Rows[0][0] + "" == "")
                                        ma_tinh = ma_tinh_dt;

                                }
                                string ls_tinh = "";
                                // Codes longer than three characters are treated as a name and
                                // looked up in b_dt_tinh's "ten" column. A match is replaced by
                                // that row's ma_tinh, and an unmatched value is kept unchanged.
                                if (ma_tinh.Length > 3)
                                {
                                    int i_tinh = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ten", ma_tinh);
                                    if (i_tinh > -1)
                                    {
                                        ma_tinh = Cthuvien.se.b_dt_tinh.Rows[i_tinh]["ma_tinh"].ToString();
                                    }
                                }
                                var bgt = "";
                                var bkhl = "0";

                                int ht = 0;
                                int id = 0;
                                int kt = 0;
                                // The weight is scaled by a million before OBJ_I, so 1.25 becomes
                                // 1,250,000. The stored procedures receive this scaled value
                                // rather than the raw decimal.
                                var kl = Cthuvien.chuyen.OBJ_I(d_klg * 1000000);
                                var gt = 0;
                                // gt is filled the same way from trong_tai, but only when its text
                                // is non-empty. Otherwise it stays 0.
                                if (trong_tai.Text != "")
                                {
                                    try
                                    {
                                        d_tl_tai = double.Parse(trong_tai.Value + "");
                                    }
                                    catch
                                    {
                                        d_tl_tai = double.Parse(trong_tai.Value + "");
                                    }
                                    gt = Cthuvien.chuyen.OBJ_I(d_tl_tai * 1000000);
                                }
                                var qduong = 0;
                                var dv1 = "";
                                var chuoi = "";


                                // These are reset before the lookups, because dvu_db is read back
                                // into the final total and pp_lx into one customer's rule.
                                // Otherwise a previous run's value would be added again.
                                pp_lx.Value = "0";
                                dvu_db.Value = "0";
                                int i_nghi = 0;
                                if (ngay_nghi.Checked)
                                {
                                    i_nghi = 1;
                                }
                                // For one customer code, with option "1" and vehicle type "0",
                                // VTAI_HOI_SO_CHUYEN counts the trips already recorded for the
                                // same plate, date, customer and soid. That count changes the
                                // destination code.
                                if (ma_kh.Text.ToUpper() == "SWIREPN" & ls_tuy_chon == "1" & ls_loai_xe == "0")
                                {
                                    b_so_chuyen_trung = 0;
                                    string so_id = soid.Text;
                                    object[] t_ck_trung = new object[] { bien_xe.Value + "", Cthuvien.chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text.ToUpper(), so_id };
                                    DataTable ttt = Cthuvien.dbsql.Fdt_LKE(t_ck_trung, "VTAI_HOI_SO_CHUYEN");
                                    b_so_chuyen_trung = int.Parse(ttt.Rows[0]["so"] + "");
                                    // A count of 1 maps LBN to LB2 and HNI to HN2. A count above 1
                                    // maps them to LB3 and HN3. A count of 0, or any other
                                    // destination, leaves ma_tinh unchanged.
                                    if (b_so_chuyen_trung == 1)
                                    {
                                        if (ma_tinh == "LBN")
                                            ma_tinh = "LB2";
                                        if (ma_tinh == "HNI")
                                            ma_tinh = "HN2";
                                    }
                                    if (b_so_chuyen_trung > 1)
                                    {
                                        if (ma_tinh == "LBN")
                                            ma_tinh = "LB3";
                                        if (ma_tinh == "HNI")
                                            ma_tinh = "HN3";

                                    }
                                }
                                // Option "1" forces vehicle type "0" for every customer code
                                // except the three listed ones.
                                if (ls_tuy_chon == "1")
                                {
                                    if (ma_kh.Text.ToUpper() != "ANNAM" & ma_kh.Text.ToUpper() != "SAMCO" & ma_kh.Text.ToUpper() != "MAVIN")
                                    {
                                        ls_loai_xe = "0";
                                    }
                                }
                                // For one customer, kem_nguoi1 is always "0". The partner array
                                // below still reads kem_nguoi directly, so the two arrays can
                                // differ in this position.
                                string kem_nguoi1 = "0";
                                if (ma_kh.Text.ToUpper() == "ANNAM")
                                {
                                    kem_nguoi1 = "0";
                                }
                                else
                                {
                                    kem_nguoi1 = kem_nguoi.Value + "";
                                }
                                // A non-zero ky_thue sets both destination and origin to "HNI".
                                // The exclusion compares ma_kh.Value case-sensitively, unlike the
                                // upper-cased Text used elsewhere.
                                if (ky_thue.Value + "" != "0" && ma_kh.Value + "" != "Snb")
                                {
                                    ma_tinh = "HNI";
                                    ls_noidong = "HNI";
                                }
                                // ddl_tinh_t is the destination for the partner-side array. It
                                // defaults to the b_dt_huyen code. When the user's choice differs,
                                // it becomes that choice only if VTAI_KTRA_TUYEN_TP returns a
                                // non-empty first cell.
                                string ddl_tinh_t = ma_tinh_dt;
                                if (ma_tinh_dt != ddl_tinh)
                                {
                                    object[] tt1 = new object[] { ls_noidong, ddl_tinh, ma_kh.Text.ToUpper(), ls_tuy_chon, ls_loai_xe, i_ngay };
                                    DataTable tttt1 = Cthuvien.dbsql.Fdt_LKE(tt1, "VTAI_KTRA_TUYEN_TP");
                                    if (tttt1.Rows[0][0] + "" == "")
                                        ddl_tinh_t = ma_tinh_dt;
                                    else
                                        ddl_tinh_t = ddl_tinh;

                                }
                                // An exception here that is not handled inside, such as a
                                // non-numeric sokm, skips the rest of the block with kt still 0.
                                // The surcharge steps still run afterwards.
                                try
                                {
                                    // Both parameter arrays are rebuilt only when the customer
                                    // code is found in b_dt_ma_kh. If it is not found, or a step
                                    // throws, the fields keep whatever they held before.
                                    int ind_ma_kh = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());
                                    if (ind_ma_kh > -1)
                                    {
                                        try
                                        {
                                            string sNhan_HCm = Cthuvien.se.b_dt_ma_kh.Rows[ind_ma_kh]["nnhan_hcm"].ToString();
                                            // When nnhan_hcm is "1", the third argument is the
                                            // scaled trong_tai (gt) instead of the scaled weight
                                            // (kl). Everything else matches the other branch.
                                            if (sNhan_HCm == "1")
                                            {
                                                b_gtri_phat = new object[] { ma_kh.Text.ToUpper(), ls_tuy_chon, gt, "0", ma_tinh, qduong
                                            , i_ngay, ls_loai_xe, ky_thue.Value + "", kem_nguoi1, ls_noidong, i_nghi }; ;
                                                bgt = Cthuvien.lenh.FHOI_THAMSO("bang_cuoc_phat", ma_kh.Text.ToUpper());
                                                // The partner array puts the bang_cuoc_phat
                                                // parameter in place of the customer code, uses
                                                // ddl_tinh_t as the destination, and always passes 0
                                                // for the holiday flag.
                                                b_gtri_thau = new object[] { bgt, ls_tuy_chon, gt, "0", ddl_tinh_t, qduong
                                          , i_ngay, ls_loai_xe, ky_thue.Value + "", kem_nguoi.Value+"", ls_noidong, 0 };


                                            }
                                            else
                                            {

                                                b_gtri_phat = new object[] { ma_kh.Text.ToUpper(), ls_tuy_chon, kl, "0", ma_tinh, qduong
                                            , i_ngay, ls_loai_xe, ky_thue.Value + "", kem_nguoi1, ls_noidong, i_nghi }; ;
                                                bgt = Cthuvien.lenh.FHOI_THAMSO("bang_cuoc_phat", ma_kh.Text.ToUpper());
                                                b_gtri_thau = new object[] { bgt, ls_tuy_chon, kl, "0", ddl_tinh_t, qduong
                                          , i_ngay, ls_loai_xe, ky_thue.Value + "", kem_nguoi.Value+"", ls_noidong, 0 };


                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }

                                    DataTable dt_KM = new DataTable();
                                    var sokm0 = double.Parse(sokm.Value + "");

                                    // A non-zero distance is tried first through
                                    // VTAI_GTRI_CUOC_SO_KM, with sokm0 appended as a thirteenth
                                    // argument.
                                    if (sokm0 != 0)
                                    {
                                        object[] t2 = new object[] { ma_kh.Text.ToUpper(), ls_tuy_chon, kl, "0", ma_tinh, qduong
                                            , i_ngay, ls_loai_xe, ky_thue.Value + "", kem_nguoi1, ls_noidong, i_nghi, sokm0 };
                                        try
                                        {
                                            dt_KM = Cthuvien.dbsql.Fdt_LKE(t2, "VTAI_GTRI_CUOC_SO_KM");
                                        }
                                        catch (SqlException SQLex)
                                        {
                                            // Every SqlException path does the same four things:
                                            // show the message, set b_thoat to "C", hide p_ktra,
                                            // and return "K". Nothing is zeroed or accumulated on
                                            // these paths.
                                            MessageBox.Show("loi: " + SQLex.Message);
                                            b_thoat = "C";
                                            p_ktra.Visible = false;
                                            return "K";
                                        }

                                        // When the distance lookup returns no rows, or returns "0"
                                        // in its first cell, the base charge falls back to
                                        // VTAI_GTRI_CUOC_CHINH with the array built above.
                                        if (dt_KM.Rows.Count > 0)
                                        {
                                            if (dt_KM.Rows[0][0] + "" == "0")
                                            {
                                                try
                                                {
                                                    dt_KM = Cthuvien.dbsql.Fdt_LKE(b_gtri_phat, "VTAI_GTRI_CUOC_CHINH");
                                                }
                                                catch (SqlException SQLex)
                                                {
                                                    MessageBox.Show("loi: " + SQLex.Message);
                                                    b_thoat = "C";
                                                    p_ktra.Visible = false;
                                                    return "K";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                dt_KM = Cthuvien.dbsql.Fdt_LKE(b_gtri_phat, "VTAI_GTRI_CUOC_CHINH");
                                            }
                                            catch (SqlException SQLex)
                                            {
                                                MessageBox.Show("loi: " + SQLex.Message);
                                                b_thoat = "C";
                                                p_ktra.Visible = false;
                                                return "K";
                                            }
                                        }

                                    }
                                    else
                                    {

                                        // With zero distance, the field array is rebuilt with two
                                        // more entries: the txtsokien_rot count, which defaults to
                                        // "0" when empty, and the selected dr_kenh value. It is
                                        // then sent to VTAI_GTRI_CUOC_CHINH_230_1.
                                        string sus = txtsokien_rot.Value + "";
                                        if (sus == "")
                                            sus = "0";
                                        b_gtri_phat = new object[] { ma_kh.Text.ToUpper(), ls_tuy_chon, kl, "0", ma_tinh, qduong
                                            , i_ngay, ls_loai_xe, ky_thue.Value + "", kem_nguoi1, ls_noidong, i_nghi, sus, ls_kenh_db };
                                        try
                                        {
                                            dt_KM = Cthuvien.dbsql.Fdt_LKE(b_gtri_phat, "VTAI_GTRI_CUOC_CHINH_230_1");
                                        }
                                        catch (SqlException SQLex)
                                        {
                                            MessageBox.Show("loi: " + SQLex.Message);
                                            b_thoat = "C";
                                            p_ktra.Visible = false;
                                            return "K";
                                        }

                                    }
                                    try
                                    {
                                        DataTable dtt = new DataTable();
                                        string bien_xe_t = "";
                                        try
                                        {
                                            bien_xe_t = bien_xe.Value + "";
                                        }
                                        catch
                                        {

                                        }
                                        // This replaces the field's earlier contents, so after
                                        // this step b_gtri_thau holds only the plate number.
                                        b_gtri_thau = new object[] { bien_xe_t };

                                        // The first cell from VTAI_GTRI_CUOC_DTAC goes into
                                        // cuoc_lx. Any failure, including an empty result, sets
                                        // cuoc_lx to 0 instead.
                                        dtt = Cthuvien.dbsql.Fdt_LKE(b_gtri_thau, "VTAI_GTRI_CUOC_DTAC");
                                        cuoc_lx.Value = dtt.Rows[0][0] + "";
                                    }
                                    catch (Exception exs)
                                    {

                                        cuoc_lx.Value = 0;
                                    }
                                    // An empty first cell means no charge is configured. The
                                    // fields are cleared and the message shown only when FQL_HOI_Q
                                    // with "Q" returns "C". In every case the method returns "K"
                                    // before any totals are touched.
                                    if (dt_KM.Rows[0][0] + "" == "")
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
                                        // With a result present, p_ktra stays visible unless
                                        // FQL_HOI_Q with "N" returns "C".
                                        if (lenh.FQL_HOI_Q("CPN", "NTN", "N") != "C")
                                        {
                                            p_ktra.Visible = true;
                                        }
                                        else
                                        {
                                            p_ktra.Visible = false;
                                        }
                                    }
                                    // A plain number is used as is, so "120000" gives kt = 120000.
                                    // When the value contains a comma, the part before the first
                                    // comma is parsed and 1 is added, so "3,abc" gives kt = 4. If
                                    // parsing fails, kt keeps its earlier value of 0.
                                    string giatri = dt_KM.Rows[0][0] + "";
                                    string[] giatrim = giatri.Split(new[] { ',' });
                                    kt = 0;
                                    try
                                    {
                                        if (giatrim.Length > 1)
                                        {
                                            kt = int.Parse(giatrim[0]);
                                            kt++;
                                        }
                                        else
                                            kt = int.Parse(giatri);
                                    }
                                    catch
                                    {

                                    }

                                }
                                catch (Exception ex)
                                {
                                }
                                // All surcharge fields are cleared before the checkboxes are read.
                                // An unchecked option, or a failed lookup that does not reset its
                                // field, therefore contributes 0 to these fields.
                                b_boc_xep = 0;
                                b_quay_xe = 0;
                                b_cuoc_rot = 0;
                                int boc_xep_vv = 0;
                                int quay_xe_vv = 0;
                                b_boc_xep_tp = 0;
                                b_quay_xe_tp = 0;
                                b_cuoc_rot_tp = 0;
                                if (chksieuthi.Checked)
                                {
                                    DataTable dt_bx1 = new DataTable();
                                    // P_CUOC_DV is called in pairs throughout. The first call
                                    // passes "" as the third argument and is read from column 0
                                    // for the customer side. The second passes bgt and is read
                                    // from column 1 for the partner side.
                                    dt_bx1 = P_CUOC_DV(2, ma_kh.Text, "", "SIEUTHI", kl + "", "HNI", 0, 0, "0", cuoc_chinh.Value + "", "HNI", i_ngay, ls_loai_xe);

                                    DataTable dt_bx2 = new DataTable();
                                    dt_bx2 = P_CUOC_DV(2, ma_kh.Text, bgt, "SIEUTHI", kl + "", "HNI", 0, 0, "0", cuoc_chinh.Value + "", "HNI", i_ngay, ls_loai_xe);

                                    if (dt_bx1.Rows.Count > 0)
                                    {

                                        int svv1 = 0;
                                        int svv2 = 0;
                                        try
                                        {
                                            svv1 = Cthuvien.chuyen.OBJ_I(dt_bx1.Rows[0][0] + "");
                                            svv2 = Cthuvien.chuyen.OBJ_I(dt_bx2.Rows[0][1] + "");
                                        }
                                        catch (Exception exs)
                                        {
                                            svv1 = 0;
                                            svv2 = 0;
                                        }
                                    }
                                }
                                // b_thu_khay is not cleared before these lookups, so a failed
                                // customer-side lookup leaves it at its previous value. Only the
                                // unchecked branch sets it to 0.
                                if (thu_khay.Checked)
                                {
                                    // The base for the tray surcharge is the current cuoc_chinh.
                                    // One customer adds cuoc_rot, and another adds cuoc_rot plus
                                    // cuoc_bx: 500,000 + 50,000 + 30,000 gives 580,000. A
                                    // non-numeric value here throws past the local try blocks into
                                    // the outer catch.
                                    int ctk1 = int.Parse(cuoc_chinh.Value + "");
                                    if (ma_kh.Text == "TVITA")
                                    {
                                        ctk1 += int.Parse(cuoc_rot.Value + "");
                                    }
                                    if (ma_kh.Text == "POEME")
                                    {
                                        ctk1 += int.Parse(cuoc_rot.Value + "") + int.Parse(cuoc_bx.Value + "");
                                    }

                                    try
                                    {
                                        DataTable dt_qx1 = new DataTable();
                                        dt_qx1 = P_CUOC_DV(2, ma_kh.Text, "", "THUKHAY", kl + "", "TQC", 0, 0, "0", ctk1 + "", "TQC", i_ngay, ls_loai_xe);

                                        b_thu_khay = int.Parse(dt_qx1.Rows[0][0] + "");
                                    }
                                    catch (Exception exs)
                                    {
                                    }
                                    try
                                    {
                                        DataTable dt_qx2 = new DataTable();
                                        dt_qx2 = P_CUOC_DV(2, ma_kh.Text, bgt, "THUKHAY", kl + "", "TQC", 0, 0, "0", ctk1 + "", "TQC", i_ngay, ls_loai_xe);
                                        b_thu_khay_tp = int.Parse(dt_qx2.Rows[0][1] + "");
                                        cuoc_tkhay_tp.Value = b_thu_khay_tp;
                                    }
                                    catch (Exception exs)
                                    {
                                    }

                                }
                                else
                                {
                                    b_thu_khay = 0;
                                }
                                cuoc_tkhay.Value = b_thu_khay;
                                // The diem_rot grid is copied into a table. If any row's ma_tinh
                                // differs from the origin, vt_db becomes 1 and the handling
                                // surcharge uses ma_tinh. If all rows match, it uses "HNI".
                                if (chk2dau.Checked)
                                {
                                    DataTable dt = new DataTable();
                                    dt = Cthuvien.grid2.Fdt_GRID_BANG(diem_rot);
                                    dt.TableName = "diem_nhan";
                                    int vt_db = 0;
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        if (dt.Rows[i]["ma_tinh"].ToString() != ls_noidong)
                                        {
                                            vt_db = 1;
                                            break;
                                        }
                                    }

                                    DataTable dt_bx1 = new DataTable();
                                    string tinh_id = "";
                                    if (vt_db > 0)
                                    {

                                        tinh_id = ma_tinh;
                                    }
                                    else
                                    {
                                        tinh_id = "HNI";
                                    }
                                    try
                                    {
                                        if (ma_kh.Text != "DKSH")
                                        {
                                            if (ma_kh.Text == "HOANGLAM")
                                            {
                                                // For this customer, the last row's huyen decides
                                                // the region. Contains does substring matching on
                                                // the comma-joined list, so an empty huyen also
                                                // matches and gives "HNI". An empty table throws,
                                                // and the surcharge stays 0.
                                                string huyenid = dt.Rows[dt.Rows.Count - 1]["huyen"].ToString();
                                                if ("BD2,BTL,CGY,DDA,HAG,GLM,HBT,HKM,HMI,LBN,NTL,TXN,THO".Contains(huyenid))
                                                {
                                                    tinh_id = "HNI";
                                                }
                                                else
                                                {
                                                    tinh_id = "TQC";
                                                }
                                            }
                                            // Except for one customer code, any tinh_id other than
                                            // "HNI" is priced as "TQC". That customer instead
                                            // passes ma_tinh and the origin unchanged.
                                            if (tinh_id == "HNI")
                                            {
                                                dt_bx1 = P_CUOC_DV(2, ma_kh.Text, "", "BOCXEP", kl + "", "HNI", 0, 0, "0", cuoc_chinh.Value + "", "HNI", i_ngay, ls_loai_xe);
                                            }
                                            else
                                            {
                                                dt_bx1 = P_CUOC_DV(2, ma_kh.Text, "", "BOCXEP", kl + "", "TQC", 0, 0, "0", cuoc_chinh.Value + "", "TQC", i_ngay, ls_loai_xe);
                                            }
                                        }
                                        else
                                        {
                                            dt_bx1 = P_CUOC_DV(2, ma_kh.Text, "", "BOCXEP", kl + "", ma_tinh, 0, 0, "0", cuoc_chinh.Value + "", ls_noidong, i_ngay, ls_loai_xe);
                                        }




                                        // The looked-up handling charge is doubled, so 40,000
                                        // becomes 80,000. The partner side below is doubled the
                                        // same way from column 1.
                                        b_boc_xep = int.Parse(dt_bx1.Rows[0][0] + "") * 2;

                                    }
                                    catch (Exception exs)
                                    {
                                    }
                                    try
                                    {
                                        DataTable dt_bx2 = new DataTable();
                                        // The partner lookup reuses tinh_id, including any region
                                        // change made above for the last stop. It has no branch
                                        // for the customer that passes ma_tinh.
                                        if (tinh_id == "HNI")
                                        {
                                            dt_bx2 = P_CUOC_DV(2, ma_kh.Text, bgt, "BOCXEP", kl + "", "HNI", 0, 0, "0", cuoc_chinh.Value + "", "HNI", i_ngay, ls_loai_xe);
                                        }
                                        else
                                        {
                                            dt_bx2 = P_CUOC_DV(2, ma_kh.Text, bgt, "BOCXEP", kl + "", "TQC", 0, 0, "0", cuoc_chinh.Value + "", "TQC", i_ngay, ls_loai_xe);
                                        }

                                        b_boc_xep_tp = int.Parse(dt_bx2.Rows[0][1] + "") * 2;
                                    }
                                    catch (Exception exs)
                                    {
                                    }

                                }
                                // The turn-around surcharge follows the same pattern with "QUAYXE"
                                // and "TQC". Its base is cuoc_chinh, plus cuoc_rot for one
                                // customer code.
                                if (quay_xe.Checked)
                                {
                                    int ctk1 = int.Parse(cuoc_chinh.Value + "");
                                    if (ma_kh.Text == "TVITA")
                                    {
                                        ctk1 += int.Parse(cuoc_rot.Value + "");
                                    }
                                    try
                                    {
                                        DataTable dt_qx1 = new DataTable();
                                        dt_qx1 = P_CUOC_DV(2, ma_kh.Text, "", "QUAYXE", kl + "", "TQC", 0, 0, "0", ctk1 + "", "TQC", i_ngay, ls_loai_xe);

                                        b_quay_xe = int.Parse(dt_qx1.Rows[0][0] + "");
                                    }
                                    catch (Exception exs)
                                    {
                                    }
                                    try
                                    {
                                        DataTable dt_qx2 = new DataTable();

                                        dt_qx2 = P_CUOC_DV(2, ma_kh.Text, bgt, "QUAYXE", kl + "", "TQC", 0, 0, "0", ctk1 + "", "TQC", i_ngay, ls_loai_xe);
                                        b_quay_xe_tp = int.Parse(dt_qx2.Rows[0][1] + "");
                                        cuoc_qxe_tp.Value = b_quay_xe_tp + "";
                                    }
                                    catch (Exception exs)
                                    {
                                    }
                                }
                                else
                                {
                                    b_quay_xe = 0;
                                    cuoc_qxe_tp.Value = 0;
                                }
                                cuoc_qxe.Value = b_quay_xe;
                                // The hour values are passed in the weight position with "GIO" and
                                // "GIO_NGHI". These calls are not wrapped, so a failed parse goes
                                // to the outer catch before any totals are updated.
                                if (gio_thuong.Value + "" != "0")
                                {
                                    DataTable dt_qx1 = new DataTable();
                                    dt_qx1 = P_CUOC_DV(2, ma_kh.Text, "", "GIO", gio_thuong.Value + "", ma_tinh, 0, 0, "0", cuoc_chinh.Value + "", ls_noidong, i_ngay, ls_loai_xe);
                                    ht = int.Parse(dt_qx1.Rows[0][0] + "");
                                }
                                if (gio_nghi.Value + "" != "0")
                                {
                                    DataTable dt_qx1 = new DataTable();
                                    dt_qx1 = P_CUOC_DV(2, ma_kh.Text, "", "GIO_NGHI", gio_nghi.Value + "", ma_tinh, 0, 0, "0", cuoc_chinh.Value + "", ls_noidong, i_ngay, ls_loai_xe);
                                    id = int.Parse(dt_qx1.Rows[0][0] + "");
                                }
                                // them_gio shows the sum of both hour charges, for example 100,000
                                // + 50,000 = 150,000. A "0" hour field contributes 0.
                                them_gio.Value = ht + id;


                                // For one customer code with ky_thue at index 4, the base charge
                                // comes from the chu_nhat index, where -1 is treated as 0. Index 2
                                // gives 2 × 1,200,000 = 2,400,000 as kt and 2 × 706,000 =
                                // 1,412,000 added to cuoc_lx.
                                if (ma_kh.Text.ToUpper() == "MAP" & ky_thue.SelectedIndex == 4)
                                {
                                    int n_ngay = chu_nhat.SelectedIndex;
                                    if (n_ngay == -1)
                                        n_ngay = 0;
                                    int cg_ctrinh = n_ngay * 1200000;
                                    int cg_pphi = n_ngay * 706000;           
                                    cuoc_chinh.Value = cg_ctrinh + Cthuvien.chuyen.OBJ_I(dvu_db.Value) + "";
                                    if(cg_pphi != 0) {
                                        
                                        cuoc_lx.Value = cg_pphi + Cthuvien.chuyen.OBJ_I(pp_lx.Value) + "";
                                    }
                                    kt = cg_ctrinh;

                                }
                                // cuoc_tt is the base charge plus dvu_db. ccuoc rounds it to the
                                // nearest thousand with halves away from zero, so 12,500 becomes
                                // 13,000 and 12,499 becomes 12,000.
                                var cuoc_tt = kt + Cthuvien.chuyen.OBJ_I(dvu_db.Value);
                                b_tong_cuoc = cuoc_tt;
                                double ccuoc = Math.Round((double)cuoc_tt / 1000, MidpointRounding.AwayFromZero) * 1000;
                                // These totals accumulate across calls. cuoc_chinh then shows the
                                // cumulative b_cuocchinh_tong, which overwrites any per-entry
                                // value written above.
                                b_cuocchinh_tong += kt;

                                b_cuocbsung_tong += float.Parse(phi_khac.Value + "");

                                b_pphi_tong += float.Parse(dvu_db.Value + "");
                                b_pphi_drot = float.Parse(dvu_db.Value + "");
                                cuoc_chinh.Value = b_cuocchinh_tong;
                                b_cuocchinh_drot = kt;
                                b_cuocbsung_drot = float.Parse(phi_khac.Value + "");


                                // Any pthuc value other than "T", including none selected, adds
                                // the rounded amount to the totals and copies dthu into tien_tt.
                                // With "T", the unrounded amount is added and tien_tt is set to 0.
                                if ((pthuc.SelectedValue + "" != "T") )
                                {
                                    b_tongcuoc_tong += ccuoc;
                                    b_tongcuoc_drot = ccuoc;
                                    dthu.Value = b_tongcuoc_tong;
                                    tien_tt.Value = dthu.Value;
                                }
                                else
                                {

                                    b_tongcuoc_tong += b_tong_cuoc;
                                    b_tongcuoc_drot = b_tong_cuoc;
                                    dthu.Value = b_tongcuoc_tong;
                                    tien_tt.Value =0;
                                }





                                // Runs only after the totals and dthu have been written, so it
                                // sees this entry's amounts.
                                P_PHI();


                            }
                            else
                            {
                                if (trang_thai.Text == "Điều phối")
                                {
                                    cuoc_chinh.Value = 0;
                                    dvu_db.Value = 0;
                                    dthu.Value = 0;
                                    giamgia.Value = 0;
                                    tien_tt.Value = 0;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else
                    {
                        // The P_KTRA_TINH_CUOC check failed, so p_ktra is hidden.
                        ls_ret = "K";
                        p_ktra.Visible = false;
                        return "K";
                    }
                }
            }
            else
            {
                // An empty pickup point zeroes every charge field. p_ktra then stays visible only
                // while a customer code is entered.
                ls_ret = "K";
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
            return ls_ret;
        }
        /// <summary>
        /// Recalculates only when kluong parses to a positive number. Any exception, including one
        /// from TINH_CUOC, is swallowed, and its "C"/"K" result is not used.
        /// </summary>
        private void dr_dichvu_Leave(object sender, EventArgs e)
        {
            double d_klg = 0;
            try
            {
                d_klg = double.Parse(kluong.Value + "");
                if (d_klg > 0)
                    TINH_CUOC();
            }
            catch { }
        }
        /// <summary>
        /// Changing this selection recalculates nothing by itself. Its value is read only the next
        /// time TINH_CUOC runs.
        /// </summary>
        private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ma_kh_lhe is called only for a non-empty customer code.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text != "")
            {
                ma_kh_lhe();
            }
        }

    }
}
