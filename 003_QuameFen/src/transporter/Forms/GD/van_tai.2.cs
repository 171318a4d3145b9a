/*
 * Windows Forms code-behind for a transport trip entry form. It checks the entered fields, packs
 * the trip, its drop points and its extra service charges into one parameter array, and sends that
 * to dbsql.Fdt_LKE. It then reloads the day's trip list into gr_lke and clears the form. The save
 * path is btn_luu_Click, then P_NHAP, then Get_Data and P_MOI, and delete follows the same
 * pattern. Shared state is soid, where "0" means no record is selected, plus the fields
 * b_cuoc_rot, b_quay_xe, b_boc_xep, b_thu_khay and b_so_chuyen_trung, which P_NHAP reads when it
 * builds the charge lines.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Data.OleDb;
using Cthuvien;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace transporter.Forms.GD
{
    public partial class van_tai : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs the checks one at a time and stops at the first failure, showing a "loi:...:loi"
        /// message and putting focus on the field at fault. The save in P_NHAP runs only when every
        /// check passes.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            // ktra
            string s_rot =ktra_tinh_th(diem_rot,"tinh");
            // ktra_tinh_th must return "C" for the drop-point grid's "tinh" column; any other
            // result blocks the save, and no message is shown here.
            if(s_rot != "C")
            {
                diem_rot.Focus();
                return ;
            }
            
            try
            {
                if (((Control)ma_kh).Text == "")
                {
                    
                    System.Windows.Forms.MessageBox.Show("loi:Nhập mã khách hàng:loi");
                    ma_kh.Focus();
                    return;
                }
            }
            catch
            {
                    
                System.Windows.Forms.MessageBox.Show("loi:Nhập mã khách hàng:loi");
                ma_kh.Focus();
                return;
            }
            // The customer code must exist, upper-cased, in the "ma" column of the shared customer
            // table; a negative row index is treated as not found.
            int b_idma_kh = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ((Control)ma_kh).Text.ToUpper());
            if (b_idma_kh < 0)
            {
                
                System.Windows.Forms.MessageBox.Show("loi:Chưa khai mã khách hàng:loi");
                ma_kh.Focus();
                return;
            }

            try
            {
                // A null combo Value makes ToString throw, which lands in the catch and shows the
                // same message as an empty value.
                if (((object)((UltraCombo)kh_gui).Value).ToString() == "")
                {
                    
                    System.Windows.Forms.MessageBox.Show("loi:Nhập nơi đóng hàng:loi");
                    kh_gui.Focus();
                    return;
                }
            }
            catch
            {
                    
                System.Windows.Forms.MessageBox.Show("loi:Nhập nơi đóng hàng:loi");
                kh_gui.Focus();
                return;
            }
            try
            {
                // On success the plate value is replaced by the upper-cased "ma" of the selected
                // row, so free text that matches no row has no SelectedRow and ends in the "not
                // declared" message.
                if (((object)((UltraCombo)bien_xe).Value).ToString() == "")
                {
            
                    System.Windows.Forms.MessageBox.Show("loi:Nhập biển xe:loi");
                    bien_xe.Focus();
                    return;
                }
                ((UltraCombo)bien_xe).Value = ((UltraCombo)bien_xe).SelectedRow.Cells["ma"].Text.ToUpper();
            }
            catch (Exception ex)
            {
                    
                System.Windows.Forms.MessageBox.Show("loi:biển xe chưa khai báo:loi");
                bien_xe.Focus();
                return;
            }
            try
            {
                if (((object)((UltraCombo)ma_dtac).Value).ToString() == "")
                {
                
                    System.Windows.Forms.MessageBox.Show("loi:Nhập lái xe:loi");
                    ma_dtac.Focus();
                    return;
                }
            }
            catch
            {
                    
                System.Windows.Forms.MessageBox.Show("loi:Nhập lái xe:loi");
                ma_dtac.Focus();
                return;
            }
            try
            {
                if (((object)((UltraCombo)loai_xe).Value).ToString() == "")
                {
                    
                    System.Windows.Forms.MessageBox.Show("loi:Loại xe khô/lạnh:loi");
                    loai_xe.Focus();
                    return;
                }
            }
            catch
            {
                    
                System.Windows.Forms.MessageBox.Show("loi:Loại xe khô/lạnh:loi");
                loai_xe.Focus();
                return;
            }
            try
            {
                if (((ListControl)dr_hang).SelectedValue.ToString() == "")
                {
                    
                    System.Windows.Forms.MessageBox.Show("loi:Loại hàng:loi");
                    dr_hang.Focus();
                    return;
                }
            }
            catch
            {
                    
                System.Windows.Forms.MessageBox.Show("loi:Loại hàng:loi");
                dr_hang.Focus();
                return;
            }
            try
            {
                // Weight fails on both "0" and an empty value.
                if (((object)((UltraNumericEditor)kluong).Value).ToString() == "0" || ((object)((UltraNumericEditor)kluong).Value).ToString() == "")
                {
                    System.Windows.Forms.MessageBox.Show("loi:trọng tải hàng:loi");
                    kluong.Focus();
                    return;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("loi:Loại hàng:loi");
                dr_hang.Focus();
                return;
            }
            // The fare is worked out with TINH_CUOC only when label45 is hidden and revenue is
            // still 0. Its "K" result has no effect, so saving goes on either way.
            if (!label45.Visible & ((object)((UltraNumericEditor)dthu).Value).ToString() == "0")
            {
                string ctinh = TINH_CUOC();
                if (ctinh == "K")
                {
                }
            }
            P_NHAP();
            
            // p_ktra is hidden even when P_NHAP stops on one of its own errors.
            p_ktra.Visible = false;

        }
        /// <summary>
        /// Builds and sends the save request, then refreshes the list and resets the form. An error
        /// inside the save leaves the form filled so the user can correct it.
        /// </summary>
        private void P_NHAP()
        {
            string ngay_nhan = "";
            try
            {
                // A null time value leaves ngay_nhan empty instead of stopping the save.
                ngay_nhan = ((object)gio.Value).ToString();
            }
            catch
            {
            }

            // Payment method "G" requires a driver/partner code.
            if (((ListControl)pthuc).SelectedValue.ToString() == "G" & ((Control)ma_dtac).Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                ma_dtac.Focus();
            }
            else
            {
                // The paid amount may not exceed revenue minus discount. For example, revenue
                // 500000 with discount 50000 allows at most 450000.
                if (chuyen.OBJ_N((object)((UltraNumericEditor)tien_tt).Value) >
                chuyen.OBJ_N((object)((UltraNumericEditor)dthu).Value) - chuyen.OBJ_N((object)((UltraNumericEditor)giamgia).Value))
                {
                    MessageBox.Show("loi:Thanh toan qua so tien:loi");
                    tien_tt.Focus();
                }
                else
                {

                    string noi_phat = "";
                    try
                    {
                        noi_phat = ((object)((UltraCombo)ddl_noiphat).Value).ToString();
                    }
                    catch
                    {
                    }
                    Cthuvien.se.se_nsd fse_nsd = new Cthuvien.se.se_nsd();
                    string ma_dvi = fse_nsd.ma_dvi;

                    string ss = ((object)(((UltraNumericEditor)kluong).Value)).ToString();
                    string[] vt = ss.Split(',');
                    double kl_d = 0;
                    double kl_l = 0;
                    kl_l = kl_d;
                    int tinh_cuoc = 0;
                    string svu = "";
                    int giacuoc = 0, giamgia_bh = 0, giabaohiem = 0, giatra_tien = 0, giatong = 0;
                    try
                    {
                        svu = ((ListControl)dr_hang).SelectedValue.ToString();
                        giacuoc = chuyen.OBJ_I((object)((UltraNumericEditor)cuoc_chinh).Value);
                        giamgia_bh = chuyen.OBJ_I((object)((UltraNumericEditor)giamgia).Value);
                        giabaohiem = chuyen.OBJ_I((object)((UltraNumericEditor)tien_tt).Value);
                        giatra_tien = chuyen.OBJ_I((object)((UltraNumericEditor)dthu).Value);
                        giatong = 0;
                    }
                    catch
                    {
                    }
                    // sokien is parsed with int.Parse, so a non-integer text here throws outside
                    // any try.
                    if (((object)((UltraNumericEditor)sokien).Value).ToString() != "") giatong = int.Parse(((object)((UltraNumericEditor)sokien).Value).ToString());
                    // Net amount is revenue minus discount. It is sent in two slots of the request
                    // array.
                    var thanh_tien = chuyen.OBJ_I((object)((UltraNumericEditor)dthu).Value) - chuyen.OBJ_I((object)((UltraNumericEditor)giamgia).Value);
                    string c_tien = ChuyenDoi(giabaohiem);
                    int i_trang_thai = 0;
                    // Drop points come from the diem_rot grid, with an extra "loai" column used to
                    // flag one stop per outside province.
                    DataTable dr = Cthuvien.grid2.Fdt_GRID_BANG(diem_rot);
                    dr.TableName = "diem_nhan";
                    dr.Columns.Add("loai", typeof(string));
                    string tinh_gui = ((object)((UltraDropDownBase)kh_gui).SelectedRow.Cells["ma_tinh"].Value).ToString();
                    string k_rot = "K";
                    for (int i = 0; i < dr.Rows.Count; i++)
                    {
                        
                        // A stop is a candidate when its province is neither the sender's province
                        // nor the delivery point. It is flagged "1" only if no row of the same
                        // province is flagged already. k_rot is set once and not reset. For
                        // example, with stops in provinces B, B, C outside the sender's: row 0 is
                        // flagged, row 1 finds row 0 and sets k_rot to "C", and row 2 is then left
                        // unflagged.
                        if (dr.Rows[i]["tinh"].ToString() != tinh_gui & dr.Rows[i]["tinh"].ToString() != noi_phat)
                        {
                            for (int b = 0; b < dr.Rows.Count; b++)
                            {
                                if (dr.Rows[b]["tinh"].ToString()== dr.Rows[i]["tinh"].ToString())
                                {
                                    if (dr.Rows[b]["loai"].ToString() == "1")
                                    {
                                        k_rot = "C";
                                        break;
                                    }
                                }
                            }
                            if (k_rot == "K") dr.Rows[i]["loai"] = "1";
                        }
                    }
                    string  str1 = "";
                    try
                    {
                        // A null driver value means the chosen vehicle has no driver on file, and
                        // the save is abandoned with that message.
                        str1 = ((object)((UltraCombo)ma_dtac).Value).ToString();
                    }
                    catch
                    {
                        MessageBox.Show("loi: Xe " + ((object)((UltraCombo)bien_xe).Value).ToString() + "chưa khai báo lái xe");
                        return;
                    }
                    // Stops are renumbered 1..n in grid order before being turned into XML.
                    for (int i = 0; i < dr.Rows.Count; i++)
                    {
                        dr.Rows[i]["stt"] = i + 1;
                    }
                    string data_rot = Cthuvien.bang.bang_xml(dr);
                    // Extra service lines are added only for charges above zero, each with the
                    // next stt. For example, if only the turnaround and loading charges are set,
                    // QUAYXE gets stt 1 and BOCXEP gets stt 2. Row 0 is safe to address directly
                    // in the first block because it is always the first row added.
                    DataTable dt1 = new DataTable(); 
                    dt1.Columns.Add("stt");
                    dt1.Columns.Add("ma_dv");
                    dt1.Columns.Add("tien");
                    dt1.TableName = "dv";
                    if (b_cuoc_rot > 0)
                    {
                        dt1.Rows.Add();
                        dt1.Rows[0]["stt"] = "1";
                        dt1.Rows[0]["ma_dv"] = "DIEMROT";
                        dt1.Rows[0]["tien"] = b_cuoc_rot;
                    }
                    if (b_quay_xe > 0)
                    {
                        dt1.Rows.Add();
                        int i_r = dt1.Rows.Count - 1;
                        dt1.Rows[i_r]["stt"] = i_r + 1;
                        dt1.Rows[i_r]["ma_dv"] = "QUAYXE";
                        dt1.Rows[i_r]["tien"] = b_quay_xe;
                    }
                    if (b_boc_xep > 0)
                    {
                        dt1.Rows.Add();
                        int i_r = dt1.Rows.Count - 1;
                        dt1.Rows[i_r]["stt"] = i_r + 1;
                        dt1.Rows[i_r]["ma_dv"] = "BOCXEP";
                        dt1.Rows[i_r]["tien"] = b_boc_xep;
                    }
                    if (b_thu_khay > 0)
                    {
                        dt1.Rows.Add();
                        int i_r = dt1.Rows.Count - 1;
                        dt1.Rows[i_r]["stt"] = i_r + 1;
                        dt1.Rows[i_r]["ma_dv"] = "THUKHAY";
                        dt1.Rows[i_r]["tien"] = b_thu_khay;
                    }

                    string data_dv = Cthuvien.bang.bang_xml(dt1);

                    // lam ho ngay nghi ngay thuong
                    int n = 0;
                    // n is 1 for a holiday trip. Holiday and normal-hour counts stay 0 unless
                    // their editors show something other than "0".
                    if (ngay_nghi.Checked)
                    {
                        n = 1;
                    }
                    int gio_th = 0;
                    if (((object)gio_thuong.Value).ToString() != "0")
                    {
                        gio_th = chuyen.OBJ_I((object)((UltraNumericEditor)gio_thuong).Value);
                    }
                    int gio_n = 0;
                    if (((object)gio_nghi.Value).ToString() != "0")
                    {
                        gio_n = chuyen.OBJ_I((object)((UltraNumericEditor)gio_nghi).Value);
                    }
                    // end
                    if (((Control)trang_thai).Text == "Điều phối") i_trang_thai = 2;

                    try
                    {
                        // Parameter order must match what VTAI_CHUYEN_XE_NH expects. The leading
                        // "N" is followed by the current soid, so "0" after P_MOI goes in as a new
                        // record. The XML strings for the stops and the service lines come last.
                        object[] obj = new
                           object[48] {"N",((Control)soid).Text,so_hieu.Text, svu,
                            chuyen.CNG_SO(((Control)ngay_adung).Text),((Control)ma_kh).Text.Trim(), ((Control)kh_gui).Text,
                            dia_chi.Text,((object)((UltraCombo)bien_xe).Value).ToString(),
                            kh_nhan.Text,dc_nhan.Text,((Control)nha_thau).Text,
                            ((UltraNumericEditor)sokien).Value, ((UltraNumericEditor)kluong).Value,  ((UltraCombo)ddl_noiphat).Value,((Control)ddl_noiphat).Text,
                            0,0,((ListControl)pthuc).SelectedValue.ToString(),
                            "VND",giabaohiem,thanh_tien,thanh_tien,giatra_tien,giamgia_bh,((UltraNumericEditor)dai).Value, ((UltraNumericEditor)rong).Value, ((UltraNumericEditor)cao).Value,chuyen.OBJ_N((object)((UltraNumericEditor)kluong_qd).Value),
                            nd.Text, ngay_nhan ,((object)((UltraCombo)ma_dtac).Value).ToString(),chuyen.OBJ_N((object)((UltraNumericEditor)dvu_db).Value),
                            ((UltraNumericEditor)cuoc_chinh).Value, i_trang_thai,((UltraNumericEditor)so_luong).Value, ((UltraNumericEditor)cuoc_lx).Value, ((UltraNumericEditor)pp_lx).Value, ((UltraNumericEditor)tong_lx).Value,((Control)bill_dtac).Text,((object)((TextEditorControlBase)kem_nguoi).Value).ToString(),
                            ((object)((TextEditorControlBase)ky_thue).Value).ToString(), bill_tong.Text, n, gio_n, gio_th,data_rot,data_dv};
                        // The returned table's first row carries so_id, which is written back to
                        // soid before the merge step uses it.
                        DataTable dt = dbsql.Fdt_LKE(obj, "VTAI_CHUYEN_XE_NH");
                        ((Control)soid).Text = dt.Rows[0]["so_id"].ToString();
                        // gop chuyen
                        if (b_so_chuyen_trung > 0)
                        {
                            // When b_so_chuyen_trung is above zero, the saved trip is merged with
                            // matching trips by plate, date, upper-cased customer code and the new
                            // id. Failures of this merge are swallowed so the save itself still
                            // counts.
                            string str_id = ((Control)soid).Text;
                            object[] obj1 = new
                            object[5] { ((object)((UltraCombo)bien_xe).Value).ToString(), chuyen.CNG_SO(((Control)ngay_adung).Text), ((Control)ma_kh).Text.ToUpper(), str_id, b_so_chuyen_trung };
                            try
                            {
                                DataTable dtt = dbsql.Fdt_LKE(obj1, "VTAI_TONG_HOP_CHUYEN_TRUNG");
                            }
                            catch
                            {

                            }
                        }

                        // end
                        Get_Data();
                        dr.Clear();
                        label45.Visible = false;
                    }
                    catch (Exception ex)
                    {
                        // On a failed save, b_thoat is set to "C" and the method returns before
                        // P_MOI, so the entered values stay on screen.
                        MessageBox.Show(ex.Message);
                        b_thoat = "C";
                        return;
                    }

                    P_MOI();
                    ma_kh.Focus();

                }
            }
        }
        /// <summary>
        /// Puts every entry field back to its blank or zero default and resets soid to "0", which
        /// btn_huy_Click treats as no selection. The status goes back to "Điều phối", the
        /// drop-point grid is rebound to the emptied ultraDataSource2, and the charge fields used
        /// by P_NHAP are cleared.
        /// </summary>
        private void P_MOI()
        {
            so_hieu.Text = "";
            ((Control)soid).Text = "0";
            ((Control)ma_kh).Text = "";
            ((Control)kh_gui).Text = "";
            ((Control)dthoai_gui).Text = "";
            kh_nhan.Text = "";
            ((Control)dt_nhan).Text = "";
            ((UltraNumericEditor)sokien).Value = "1";
            ((UltraNumericEditor)kluong).Value = "0";
            ((UltraNumericEditor)tien_tt).Value = 0;
            dia_chi.Text = "";
            dc_nhan.Text = "";
            ((UltraNumericEditor)cuoc_chinh).Value = "0";
            ((UltraNumericEditor)giamgia).Value = "0";
            ((UltraNumericEditor)dai).Value = "0";
            ((UltraNumericEditor)rong).Value = "0";
            ((UltraNumericEditor)cao).Value = "0";
            ((UltraNumericEditor)kluong_qd).Value = "0";
            nd.Text = "";
            ((UltraNumericEditor)tien_tt).ReadOnly = false;
            ten_kh.Text = "";
            ((UltraCombo)bien_xe).Value = "";
            ((Control)bien_xe).Text = "";
            ((Control)nha_thau).Text = "";
            ((Control)trang_thai).Text = "Điều phối";
            Cthuvien.se.se_nsd fse_nsd = Cthuvien.se.Fse_KTRA();
            ((UltraNumericEditor)dthu).Value = "0";
            ((Control)ma_dtac).Text = "";
            ultraDataSource2.Rows.Clear();
            ((UltraGridBase)diem_rot).DataSource = ultraDataSource2;
            lbl_so_rot.Text = "0";
            ((ListControl)dr_hang).SelectedValue = "";
            ((ListControl)trong_tai).SelectedValue = "";
            lbl_loi.Text = "";
            b_cuoc_rot = 0;
            b_so_rot = 0;
            b_quay_xe = 0;
            b_boc_xep = 0;
            bill_tong.Text = "";
            ((UltraNumericEditor)pp_lx).Value = 0;
            ((UltraNumericEditor)cuoc_lx).Value = 0;
            ((UltraNumericEditor)tong_lx).Value = 0;
            ((TextEditorControlBase)ky_thue).Value = 0;
            ngay_nghi.Checked = false;
        }

        /// <summary>
        /// Spells a whole amount in Vietnamese words followed by "việt nam đồng". It reads the
        /// digits from the right in groups of three and prepends ones, tens, hundreds and the group
        /// word, so the text is built back to front.
        /// </summary>
        public string ChuyenDoi(double number)
        {
            // The "#" format rounds away any fraction and gives an empty string for 0, which the
            // length check below turns into "không".
            string snum = number.ToString("#");

            string[] chuso = new string[10] { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            string[] tien = new string[4] { "", "nghìn", "triệu", "tỷ" };
            int i, j, donvi, chuc, tram;
            string str = " ";
            bool booAm = false;
            double decS = 0;
            try
            {
                decS = System.Convert.ToDouble(snum.ToString());
            }
            catch { }
            // A negative amount is made positive for spelling and marked so that "Âm" is put in
            // front at the end.
            if (decS < 0)
            {
                decS = -decS;
                snum = decS.ToString();
                booAm = true;
            }
            i = snum.Length;
            if (i == 0)
                str = chuso[0] + str;
            else
            {
                j = 0;
                while (i > 0)
                {
                    // Each pass takes up to three digits from the right; a missing tens or
                    // hundreds digit becomes -1, which ends the loop after that group.
                    donvi = System.Convert.ToInt32(snum.Substring(i - 1, 1));
                    i--;
                    if (i > 0)
                        chuc = System.Convert.ToInt32(snum.Substring(i - 1, 1));
                    else
                        chuc = -1;
                    i--;
                    if (i > 0)
                        tram = System.Convert.ToInt32(snum.Substring(i - 1, 1));
                    else tram = -1;
                    i--;

                    // The group word is added when the group has any non-zero digit, and always
                    // when j is 3, so the "tỷ" word stays even over an all-zero group. j then
                    // cycles 1, 2, 3 for groups past the billions.
                    if ((donvi > 0) || (chuc > 0) || (tram > 0) || (j == 3))
                        str = tien[j] + str;
                    j++;
                    if (j > 3) j = 1;
                    // A ones digit of 1 after tens of 2 or more reads "một", and 5 after any
                    // non-zero tens reads "lăm". A zero tens with non-zero ones adds "lẻ". Worked:
                    // 1005 gives "một nghìn không trăm lẻ năm" before the currency words.
                    if ((donvi == 1) && (chuc > 1))
                        str = "một " + str;
                    else
                    {
                        if ((donvi == 5) && (chuc > 0))
                            str = "lăm " + str;
                        else if (donvi > 0)
                            str = chuso[donvi] + " " + str;
                    }
                    if (chuc < 0)
                        break;
                    else
                    {
                        if ((chuc == 0) && (donvi > 0)) str = "lẻ " + str;
                        if (chuc == 1) str = "mười " + str;
                        if (chuc > 1) str = chuso[chuc] + " mươi " + str;
                    }
                    
                    if (tram < 0) break;
                    else
                    {
                        // Hundreds are spoken, even as "không trăm", whenever any digit of the
                        // group is non-zero, because a higher group follows.
                        if ((tram > 0) || (chuc > 0) || (donvi > 0)) str = chuso[tram] + " trăm " + str;
                    }
                    str = " " + str;


                }
            }
            if (booAm) str = "Âm " + str;
            return str + "việt nam đồng";
        }
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            ((Control)so_hieu).Focus();

        }
        /// <summary>
        /// Deletes the trip in soid after a Yes/No confirmation. Answering No closes the form, and
        /// after a successful delete the list is reloaded and the form reset.
        /// </summary>
        private void btn_huy_Click(object sender, EventArgs e)
        {
            if (((Control)soid).Text == "0")
            {
                MessageBox.Show("loi:Chưa chọn bill:loi");
            }
            else
            {
                Cthuvien.se.se_nsd fse_nsd = new Cthuvien.se.se_nsd();
                int i_trang_thai = 0;
                if (((Control)trang_thai).Text == "Điều phối") i_trang_thai = 2;
                DialogResult dl = MessageBox.Show("Bạn có muốn xóa chuyến xe này không?", "Hủy bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dl == DialogResult.No)
                {
                    this.Close();
                }
                else
                {
                    try
                    {
                        // VTAI_LO_HANG_XOA gets only the record id; any error it raises is shown
                        // as a message.
                        object[] obj = new object[1] { ((Control)soid).Text };
                        dbsql.P_GOIHAM(obj, "VTAI_LO_HANG_XOA");
                        MessageBox.Show("Hủy số liệu thành công!");
                        Get_Data();
                        P_MOI();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Reloads the trip list for the date in ngay_adung and shows it in gr_lke.
        /// </summary>
        private void Get_Data()
        {
            int i_ngay = 0;
            // A date with "/" uses its first 10 characters with CNG_SO. Otherwise the text is read
            // as ddMMyyyy digits and rearranged into a yyyyMMdd integer by position, so a shorter
            // string throws here outside the try.
            if (((Control)ngay_adung).Text.Contains("/"))
            {
                i_ngay = chuyen.CNG_SO(((Control)ngay_adung).Text.ToString().Substring(0, 10));
            }
            else
            {
                i_ngay = int.Parse(((Control)ngay_adung).Text.Substring(4, 4) + ((Control)ngay_adung).Text.Substring(2, 2) + ((Control)ngay_adung).Text.Substring(0, 2));
            }
            Cthuvien.se.se_nsd fse_nsd = new Cthuvien.se.se_nsd();
            int ct = 1;
            // The last query parameter is 0 when chon shows "N" and 1 otherwise.
            if (((Control)chon).Text == "N") ct = 0;
            string noi_phat = "";
            try
            {
                noi_phat = ((object)((UltraCombo)ddl_noiphat).Value).ToString();
            }
            catch
            {
            }

            // The two middle parameters are sent empty; noi_phat is read above but is not part of
            // this request.
            object[] obj = new
               object[4] { i_ngay.ToString(),"","", ct};
            try
            {
                DataTable dt = dbsql.Fdt_LKE(obj, "VTAI_CHUYEN_XE_XEM");
                // An added trang_thai column reads "OK" for rows with non-zero revenue. Blank
                // pp_lx and tong_lx cells are set to "0" so the grid shows a number.
                dt.Columns.Add("trang_thai");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["dthu"].ToString() != "0")
                    {
                        dt.Rows[i]["trang_thai"] = "OK";
                    }
                    if (dt.Rows[i]["pp_lx"].ToString() == "")
                        {
                            dt.Rows[i]["pp_lx"] ="0";
                        }
                    if (dt.Rows[i]["tong_lx"].ToString() == "")
                        {
                            dt.Rows[i]["tong_lx"] = "0";
                        }
                }
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                ((UltraGridBase)gr_lke).DataSource = ultraDataSource1;

                // Rows whose ma_tke is "3" are painted cyan. The grid index follows the
                // data-source order right after binding.
                for (int i = 0; i < ((UltraGridBase)gr_lke).Rows.Count; i++)
                {
                    if (((UltraGridBase)gr_lke).Rows[i].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        ((UltraGridBase)gr_lke).DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Sets kluong_qd to the larger of the entered weight and the volume-based weight. The
        /// volume-based weight is length × width × height divided by 6000, rounded to one decimal,
        /// then multiplied by the piece count. For example, 50 × 40 × 30 with 2 pieces gives 10.0 ×
        /// 2 = 20, which beats an entered 15. Any conversion error leaves kluong_qd unchanged.
        /// </summary>
        private void TINH_KLUONG_QD()
        {
            try
            {
                double kl_qd = Math.Round(chuyen.OBJ_N((object)((UltraNumericEditor)dai).Value) * chuyen.OBJ_N((object)((UltraNumericEditor)rong).Value) * chuyen.OBJ_N((object)((UltraNumericEditor)cao).Value) / 6000, 1) * chuyen.OBJ_N((object)((UltraNumericEditor)sokien).Value);
                if (chuyen.OBJ_N((object)((UltraNumericEditor)kluong).Value) > kl_qd)
                {
                    ((UltraNumericEditor)kluong_qd).Value = ((UltraNumericEditor)kluong).Value;
                }
                else
                {
                    ((UltraNumericEditor)kluong_qd).Value = kl_qd;
                }
            }
            catch
            {
            }
        }

        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void ngay_adung_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A click on any cell of the trip list runs CHUYEN_HANG.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
    }
}
