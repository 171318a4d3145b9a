/*
 * Handles entry of one vehicle trip. P_PHI and TINH_PSINH total the fee fields into revenue and
 * driver pay. P_NHAP checks the form, packs the drop points and extra services as XML and saves
 * the trip through dbsql; Get_Data then reloads the day's trips into gr_lke and P_MOI blanks the
 * form for the next entry. Many change handlers reprice through TINH_CUOC, several of them only
 * while b_chuyen_hang is 0. The soid text holds the saved id, with "0" meaning unsaved, and the b_
 * fee fields are shared by saving and clearing; the drop-point grid can also go to and come from
 * Excel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Data.OleDb;
namespace transporter.Forms.GD
{
    // Members that the pieces and designers of van_tai_nhap call and that only its twin forms hold:
    // the save, new, cancel and load steps from van_tai (van_tai.2.cs), the handlers and fee steps
    // from van_tai_nhap_239 (Express/Forms/GD) written for the same layout.
    public partial class van_tai_nhap : fnhap
    {
        /// <summary>
        /// Saves the trip on screen. It first requires a partner for payment mode G and a payment
        /// no larger than revenue less discount. It then builds the drop-point and service tables
        /// as XML and sends 48 values to dbsql.Fdt_LKE under VTAI_CHUYEN_XE_NH. After that it may
        /// merge duplicate trips, reloads the list and clears the form.
        /// </summary>
        private void P_NHAP()
        {
            string ngay_nhan = "";
            // If gio has no value the ToString throws and ngay_nhan stays empty, and that empty
            // text is what gets saved.
            try
            {
                ngay_nhan = ((object)gio.Value).ToString();
            }
            catch
            {
            }

            // Payment mode G needs a partner code in ma_dtac; otherwise the save stops here and
            // focus goes to that field.
            if (((ListControl)pthuc).SelectedValue.ToString() == "G" & ((Control)ma_dtac).Text.Trim() == "")
            {
                MessageBox.Show("loi:Chọn giao nhận:loi");
                ma_dtac.Focus();
            }
            else
            {
                // Example: dthu 1,000,000 with giamgia 100,000 allows tien_tt up to 900,000;
                // 950,000 is rejected and focus returns to tien_tt.
                if (chuyen.OBJ_N((object)((UltraNumericEditor)tien_tt).Value) >
                chuyen.OBJ_N((object)((UltraNumericEditor)dthu).Value) - chuyen.OBJ_N((object)((UltraNumericEditor)giamgia).Value))
                {
                    MessageBox.Show("loi:Thanh toan qua so tien:loi");
                    tien_tt.Focus();
                }
                else
                {

                    string noi_phat = "";
                    // noi_phat stays empty when no delivery place is chosen; the drop-point loop
                    // below compares each province against it.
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
                    // A failed conversion here leaves the variables after it at 0; giatong is then
                    // filled from sokien below.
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
                    if (((object)((UltraNumericEditor)sokien).Value).ToString() != "") giatong = int.Parse(((object)((UltraNumericEditor)sokien).Value).ToString());
                    // thanh_tien is revenue less discount, e.g. 2,300,000 − 100,000 = 2,200,000,
                    // and it fills two consecutive slots of the save array.
                    var thanh_tien = chuyen.OBJ_I((object)((UltraNumericEditor)dthu).Value) - chuyen.OBJ_I((object)((UltraNumericEditor)giamgia).Value);
                    string c_tien = ChuyenDoi(giabaohiem);
                    int i_trang_thai = 0;
                    // The drop-point grid is copied into a table named diem_nhan with an extra
                    // loai column, which the loop below fills and the XML carries.
                    DataTable dr = Cthuvien.grid2.Fdt_GRID_BANG(diem_rot);
                    dr.TableName = "diem_nhan";
                    dr.Columns.Add("loai", typeof(string));
                    // Takes the province from the row selected in the sender dropdown kh_gui.
                    string tinh_gui = ((object)((UltraDropDownBase)kh_gui).SelectedRow.Cells["ma_tinh"].Value).ToString();
                    string k_rot = "K";
                    for (int i = 0; i < dr.Rows.Count; i++)
                    {

                        // A row is marked loai "1" when its province is neither the sender's nor
                        // the delivery place, and the inner scan has not found a row of that
                        // province already marked.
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
                    // If ma_dtac has no value the ToString throws; the save is abandoned with a
                    // message naming the vehicle in bien_xe.
                    try
                    {
                        str1 = ((object)((UltraCombo)ma_dtac).Value).ToString();
                    }
                    catch
                    {
                        MessageBox.Show("loi: Xe " + ((object)((UltraCombo)bien_xe).Value).ToString() + "chưa khai báo lái xe");
                        return;
                    }
                    // Renumbers stt from 1 in grid order, so three points get 1, 2 and 3 in the
                    // XML.
                    for (int i = 0; i < dr.Rows.Count; i++)
                    {
                        dr.Rows[i]["stt"] = i + 1;
                    }
                    string data_rot = Cthuvien.bang.bang_xml(dr);
                    // Extra services go in a table named dv with one row per b_ fee above 0, each
                    // row taking stt from its position. Example: b_cuoc_rot 0, b_quay_xe 50,000,
                    // b_boc_xep 20,000 gives QUAYXE with stt 1 and BOCXEP with stt 2. With no fee
                    // above 0 the table is sent with no rows.
                    DataTable dt1 = new DataTable(); 
                    dt1.Columns.Add("stt");
                    dt1.Columns.Add("ma_dv");
                    dt1.Columns.Add("tien");
                    dt1.TableName = "dv";
                    // This is the first row the table can get, so index 0 addresses it.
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
                    // n is 1 for a checked ngay_nghi; gio_n and gio_th keep 0 when their editor
                    // text is "0".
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
                        // Values are read by position, so the order must stay in step with
                        // VTAI_CHUYEN_XE_NH: the array starts with "N" and ends with the holiday
                        // flag, the two hour counts and the two XML strings.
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
                        // The first returned row carries so_id, which goes into soid so that the
                        // merge below uses the saved id.
                        DataTable dt = dbsql.Fdt_LKE(obj, "VTAI_CHUYEN_XE_NH");
                        ((Control)soid).Text = dt.Rows[0]["so_id"].ToString();
                        // gop chuyen
                        if (b_so_chuyen_trung > 0)
                        {
                            // When b_so_chuyen_trung is above 0, the plate, date, upper-cased
                            // customer code, new id and that count go to
                            // VTAI_TONG_HOP_CHUYEN_TRUNG. A failure there is ignored and the save
                            // still counts as done.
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
                        // Get_Data has already refreshed the list at this point; clearing dr and
                        // hiding label45 finish the save.
                        dr.Clear();
                        label45.Visible = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // b_thoat "C" records the failure, and returning here skips P_MOI so the
                        // typed data stays for a retry.
                        b_thoat = "C";
                        return;
                    }

                    // The form is cleared only after a successful save, and focus goes to the
                    // customer code for the next trip.
                    P_MOI();
                    ma_kh.Focus();

                }
            }
        }

        /// <summary>
        /// Returns the form to a blank new trip. soid "0" marks it unsaved, which btn_huy_Click
        /// checks, and trang_thai becomes "Điều phối" so the next save sends status 2. sokien
        /// starts at 1, the drop-point source is emptied and rebound, and b_cuoc_rot, b_so_rot,
        /// b_quay_xe and b_boc_xep are zeroed.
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
            // The source is emptied before rebinding so diem_rot shows no points left from the
            // last trip.
            ultraDataSource2.Rows.Clear();
            ((UltraGridBase)diem_rot).DataSource = ultraDataSource2;
            lbl_so_rot.Text = "0";
            ((ListControl)dr_hang).SelectedValue = "";
            trong_tai.Value = 0;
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

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            ((Control)so_hieu).Focus();

        }

        private void btn_huy_Click(object sender, EventArgs e)
        {
            // soid "0" is the unsaved state set by P_MOI, so there is nothing to delete.
            if (((Control)soid).Text == "0")
            {
                MessageBox.Show("loi:Chưa chọn bill:loi");
            }
            else
            {
                Cthuvien.se.se_nsd fse_nsd = new Cthuvien.se.se_nsd();
                int i_trang_thai = 0;
                if (((Control)trang_thai).Text == "Điều phối") i_trang_thai = 2;
                // Answering No closes the form. Yes deletes the trip by its id through
                // VTAI_LO_HANG_XOA, then reloads the list and blanks the form.
                DialogResult dl = MessageBox.Show("Bạn có muốn xóa chuyến xe này không?", "Hủy bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dl == DialogResult.No)
                {
                    this.Close();
                }
                else
                {
                    try
                    {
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
        /// Loads the trips for the date in ngay_adung into gr_lke through VTAI_CHUYEN_XE_XEM. It
        /// passes the date as a number, two empty strings and ct, which is 0 when chon reads N and
        /// 1 otherwise.
        /// </summary>
        private void Get_Data()
        {
            int i_ngay = 0;
            // Text with slashes has its first ten characters converted by chuyen.CNG_SO. Plain
            // digits are rearranged by taking characters 4–7, then 2–3, then 0–1, so DDMMYYYY
            // becomes YYYYMMDD.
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
            if (((Control)chon).Text == "N") ct = 0;
            string noi_phat = "";
            try
            {
                noi_phat = ((object)((UltraCombo)ddl_noiphat).Value).ToString();
            }
            catch
            {
            }

            object[] obj = new
               object[4] { i_ngay.ToString(),"","", ct};
            try
            {
                DataTable dt = dbsql.Fdt_LKE(obj, "VTAI_CHUYEN_XE_XEM");
                // trang_thai is added for display only: it reads "OK" when dthu is not "0" and
                // stays empty otherwise, while blank pp_lx and tong_lx become "0".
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

                // Rows whose ma_tke is "3" are painted cyan; this runs after binding because it
                // reads the grid's own rows.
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
        /// Sets kluong_qd to the larger of kluong and dai × rong × cao / 6000, rounded to one
        /// decimal and multiplied by sokien. Example: 50 × 40 × 30 gives 10.0, times 2 pieces gives
        /// 20, so a kluong of 15 yields 20 and one of 25 yields 25. A conversion error leaves
        /// kluong_qd unchanged.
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

        private void ngay_adung_Leave(object sender, EventArgs e)
        {
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }

        private void gio_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        /// <summary>
        /// Zeroes the eight b_ totals and txtsokien_rot, then opens the clicked cell for editing
        /// unless it is in column ma. A missing active cell throws and is ignored.
        /// </summary>
        private void diem_rot_ClickCell(object sender, ClickCellEventArgs e)
        {

            b_cuocchinh_tong = 0;
            b_cuocbsung_tong = 0;
            b_tongcuoc_tong = 0;
            b_pphi_tong = 0;

            b_cuocchinh_drot = 0;
            b_cuocbsung_drot = 0;
            b_tongcuoc_drot = 0;
            b_pphi_drot = 0;

            txtsokien_rot.Value = "0"; 

            string b_issue_id = soid.Text.ToString();
            string b_khach = "";

            float t_cuocch = 0;
            float t_cuocbx = 0;
            float t_cuocbs = 0;
            float t_pphi = 0;

            float b_per = 0;

            DataTable b_cuoc_rot = new DataTable();

      
            try
            {
                diem_rot.ActiveCell.Activate();
                if (diem_rot.ActiveCell.Column.Key !="ma")

                    diem_rot.PerformAction(UltraGridAction.EnterEditMode); 
     

                
            }
            catch
            {
            }

        }

        /// <summary>
        /// Reprices when b_chuyen_hang is 0. For customer MAP, in any letter case, with ky_thue at
        /// index 4, chu_nhat and txt_cn appear, with the first item chosen if none was. For any
        /// other customer both are hidden, while MAP at another index leaves them as they were.
        /// </summary>
        private void ky_thue_ValueChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
            if (ma_kh.Text.ToUpper() == "MAP")
            {


                if (ky_thue.SelectedIndex == 4)
                {
                    txt_cn.Visible = true;
                    chu_nhat.Visible = true;
                    if (chu_nhat.SelectedIndex == -1)
                    {
                        chu_nhat.SelectedIndex = 0;
                    }

                }
            }
            else
            {
                txt_cn.Visible = false;
                chu_nhat.Visible = false;
            }
        }

        /// <summary>
        /// Like the other option handlers, this reprices through TINH_CUOC only while b_chuyen_hang
        /// is 0.
        /// </summary>
        private void khong_tai_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }

        private void chu_nhat_ValueChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }

        private void chk2dau_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }

        /// <summary>
        /// Enter sets dthu to cuoc_chinh plus dvu_db. Both go through int.Parse, so they must read
        /// as whole numbers.
        /// </summary>
        private void cuoc_chinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                dthu.Value = int.Parse(cuoc_chinh.Value.ToString()) + int.Parse(dvu_db.Value.ToString());

            }
        }

        private void dthu_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dvu_db_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter here recomputes dthu the same way as cuoc_chinh_KeyDown.
        /// </summary>
        private void dvu_db_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                dthu.Value = int.Parse(cuoc_chinh.Value.ToString()) + int.Parse(dvu_db.Value.ToString());

            }
        }

        private void nd_TextChanged(object sender, EventArgs e)
        {

        }

        private void nut1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter reprices only when the load has a value that is neither empty nor "0"; unlike the
        /// option handlers, this one does not check b_chuyen_hang.
        /// </summary>
        private void trong_tai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (trong_tai.Value.ToString() != "" & trong_tai.Value.ToString() != "0")
                {

                    TINH_CUOC();

                }
            }
        }

        /// <summary>
        /// Leaving the load field reprices. If reading the value or TINH_CUOC throws, the
        /// missing-load message shows and focus moves to dr_hang.
        /// </summary>
        private void trong_tai_Leave(object sender, EventArgs e)
        {
            try
            {
                if (trong_tai.Value.ToString() == "" & trong_tai.Value.ToString() == "0")
                {   
                    MessageBox.Show("loi:Chưa nhập tải trọng xe:loi");
                    trong_tai.Focus();
                    return;
                }

                TINH_CUOC();
            }
            catch
            {
                MessageBox.Show("loi:Chưa nhập tải trọng xe:loi");
                dr_hang.Focus();
            }
        }

        /// <summary>
        /// Multi-cell operations such as paste are enabled and a click selects a single cell, which
        /// the paste recovery in gr_billkh_Error builds on.
        /// </summary>
        private void gr_billkh_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;
        }

        private void gr_billkh_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Row deletes in gr_billkh go ahead without the grid's confirmation prompt.
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Recovers a paste that has more rows than the grid has room for. The needed row count is
        /// read from the grid's exception message, the missing rows are added to ultraDataSource3,
        /// the error is cancelled and the paste runs again. Example: a 12-row paste into a source
        /// of 5 rows adds 7 rows before re-pasting.
        /// </summary>
        private void gr_billkh_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.MultiCellOperationErrorInfo != null && e.MultiCellOperationErrorInfo.Operation == MultiCellOperation.Paste)
            {
                InvalidOperationException invalidOperationException = e.MultiCellOperationErrorInfo.Exception as InvalidOperationException;
                if (invalidOperationException != null)
                {
                    // Only this exact English message text is matched; any other wording falls
                    // through and is not handled here.
                    const string TARGET = "Contents being pasted have more rows than what's available starting from the anchor cell. Paste contents have ";  // note trailing space
                    String message = invalidOperationException.Message;
                    if (message.StartsWith(TARGET))
                    {
                        message = message.Substring(TARGET.Length);
                        // The count sits between the prefix and " rows"; if that word is absent,
                        // nothing is done.
                        var index = message.IndexOf(" rows");
                        if (index == -1)
                            return;

                        message = message.Substring(0, index);
                        int xem = ultraDataSource3.Rows.Count;
                        int numberOfMissingRows = int.Parse(message) - xem;

                        for (int i = 0; i < numberOfMissingRows; i++)
                        {
                            this.ultraDataSource3.Rows.Add();
                        }

                        e.Cancel = true; 
                        UltraGrid grid = (UltraGrid)sender;
                        grid.PerformAction(UltraGridAction.Paste);
                    }
                }
            }

        }

        private void gr_billkh_BeforeMultiCellOperation(object sender, BeforeMultiCellOperationEventArgs e)
        {
            if (e.Operation == MultiCellOperation.Paste)
            {
                int so_row_copy = e.Cells.RowCount;
            }
        }

        private void gr_billkh_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                gr_billkh.ActiveCell.Activate();
                if (gr_billkh.ActiveCell.Column.Key == "ma" )
                {
                    this.gr_billkh.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter moves editing down one row in column ma, first appending a row to ultraDataSource3
        /// when the active row is the last. Typing a list therefore never runs out of rows, and
        /// with no active cell the row index falls back to 0.
        /// </summary>
        private void gr_billkh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int row_active = 0;
                try
                {
                    row_active = this.gr_billkh.ActiveCell.Row.Index;
                }
                catch
                {

                }
                if (!this.gr_billkh.ActiveRow.HasNextSibling())
                {
                    this.ultraDataSource3.Rows.Add();
                }
                if (e.KeyCode == Keys.Return )
                {
                    this.gr_billkh.Rows[row_active + 1].Activate();
                }
                this.gr_billkh.ActiveRow.Cells["ma"].Activate();
                this.gr_billkh.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        private void chksieuthi_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang==0)
            {
                TINH_CUOC();
            }
        }

        /// <summary>
        /// The test is on kluong, not sokm: Enter reprices only when kluong is neither empty nor
        /// "0".
        /// </summary>
        private void sokm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
                {
                    TINH_CUOC();
                }
            }
        }

        /// <summary>
        /// Leaving reprices when kluong parses as a number above 0; a value that does not parse
        /// does nothing.
        /// </summary>
        private void sokm_Leave(object sender, EventArgs e)
        {
            double xem = 0;
            try
            {
                xem = Double.Parse(kluong.Value.ToString());
                if (xem > 0)
                {
                    TINH_CUOC();
                }
            }
            catch
            {

            }
        }

        private void giamgia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                pthuc_tp.Focus();
            }
        }

        private void nd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                pthuc.Focus();
            }
        }

        /// <summary>
        /// P_MOI blanks the form and b_kieunhap is set to "E" before nhap_file runs; Get_Data then
        /// shows the result in the list.
        /// </summary>
        private void nut2_Click(object sender, EventArgs e)
        {
            b_kieunhap = "E";
            P_MOI();
            nhap_file();
            Get_Data();
        }

        /// <summary>
        /// An empty or single-space customer code is filled from txtmakh. A weight of "0" is
        /// replaced by what bang.Fn_TIM_TONG returns for column kluong of Cthuvien.se.b_dt_sk.
        /// </summary>
        private void kluong_Leave_1(object sender, EventArgs e)
        {
            if (ma_kh.Value.ToString() == "" || ma_kh.Value.ToString() == " ")
            {
                ma_kh.Value = txtmakh.Text;
            }
            System.Data.DataTable dttimsk = Cthuvien.se.b_dt_sk;
            if (kluong.Value.ToString() == "0")
            {
                this.kluong.Value = Cthuvien.bang.Fn_TIM_TONG(dttimsk, "kluong");
            }
        }

        private void boc_xep_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving he_so, km_psinh or dongia recomputes tong_psinh through TINH_PSINH.
        /// </summary>
        private void he_so_Leave(object sender, EventArgs e)
        {
            TINH_PSINH();
        }

        private void km_psinh_Leave(object sender, EventArgs e)
        {
            TINH_PSINH();
        }

        private void dongia_Leave(object sender, EventArgs e)
        {
            TINH_PSINH();
        }

        private void tong_psinh_ValueChanged(object sender, EventArgs e)
        {
            // A loaded trip sets xang_dau itself; only typed changes carry over and retotal.
            if (b_chuyen_hang == 0)
            {
                xang_dau.Value = tong_psinh.Value;
                P_PHI();
            }
        }

        private void dr_kenh_Leave(object sender, EventArgs e)
        {
            // The channel is part of the price lookups, so leaving it reprices the trip.
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }

        /// <summary>
        /// Totals the nine customer fee fields into dvu_db and sets dthu to cuoc_chinh plus that
        /// total. tien_tt becomes 0 for payment mode T and dthu less giamgia otherwise. Example:
        /// cuoc_chinh 2,000,000, fees 300,000 and giamgia 100,000 give dthu 2,300,000 and tien_tt
        /// 2,200,000.
        /// </summary>
        private void P_PHI()
        {
            // An exception from any step is swallowed, so fields set before it keep their new
            // values.
            try
            {
                double phi = chuyen.OBJ_N(cuoc_rot.Value) + chuyen.OBJ_N(cuoc_bx.Value) + chuyen.OBJ_N(cuoc_qxe.Value)
                    + chuyen.OBJ_N(cuoc_tkhay.Value) + chuyen.OBJ_N(k_tai.Value) + chuyen.OBJ_N(them_gio.Value)
                    + chuyen.OBJ_N(xang_dau.Value) + chuyen.OBJ_N(pho_cam.Value) + chuyen.OBJ_N(phi_khac.Value);
                dvu_db.Value = phi;
                dthu.Value = chuyen.OBJ_N(cuoc_chinh.Value) + phi;
                if (pthuc.SelectedValue.ToString() == "T") tien_tt.Value = 0;
                else tien_tt.Value = chuyen.OBJ_N(dthu.Value) - chuyen.OBJ_N(giamgia.Value);

                // The nine driver-side _tp fields are totalled into pp_lx and tong_lx the same
                // way. tien_tt_tp is always tong_lx less giamgia_tp, with no check of pthuc_tp.
                double phi_tp = chuyen.OBJ_N(cuoc_rot_tp.Value) + chuyen.OBJ_N(cuoc_bx_tp.Value) + chuyen.OBJ_N(cuoc_qxe_tp.Value)
                    + chuyen.OBJ_N(cuoc_tkhay_tp.Value) + chuyen.OBJ_N(k_tai_tp.Value) + chuyen.OBJ_N(them_gio_tp.Value)
                    + chuyen.OBJ_N(xang_dau_tp.Value) + chuyen.OBJ_N(pho_cam_tp.Value) + chuyen.OBJ_N(phi_khac_tp.Value);
                pp_lx.Value = phi_tp;
                tong_lx.Value = chuyen.OBJ_N(cuoc_lx.Value) + phi_tp;
                tien_tt_tp.Value = chuyen.OBJ_N(tong_lx.Value) - chuyen.OBJ_N(giamgia_tp.Value);
            }
            catch { }
        }

        /// <summary>
        /// Exports the drop points to Excel with only ma, tinh, huyen, ten and sl, the same order
        /// in which nut3_Click maps the first five sheet columns back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(diem_rot);
            DataTable dt_file = new DataTable();
            string[] a_cot = { "ma", "tinh", "huyen", "ten", "sl" };
            foreach (string c in a_cot) dt_file.Columns.Add(c);
            foreach (DataRow r in dt.Rows)
            {
                DataRow rn = dt_file.NewRow();
                foreach (string c in a_cot) rn[c] = r[c];
                dt_file.Rows.Add(rn);
            }
            bang.Excel_FromDataTable(dt_file);
        }

        /// <summary>
        /// Imports drop points from a workbook the user picks. Sheet1 is read through OLE DB, its
        /// rows are mapped into the drop-point columns and bound to ultraDataSource2, and then
        /// P_STT and diem_rot_Leave run. Cancelling the dialog leaves everything unchanged.
        /// </summary>
        private void nut3_Click(object sender, EventArgs e)
        {
            string path = "";
            OpenFileDialog fileBrowser = new OpenFileDialog();
            fileBrowser.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileBrowser.Title = "Select a Excel file";
            if (fileBrowser.ShowDialog() == DialogResult.OK) path = fileBrowser.FileName;
            if (path == "") return;
            try
            {
                OleDbConnection objConn = new OleDbConnection();
                // A path containing xlsx uses the ACE provider with Excel 12.0, and any other path
                // the Jet provider with Excel 8.0. IMEX=1 with ImportMixedTypes=Text reads mixed
                // columns as text.
                if (path.Contains("xlsx"))
                {
                    objConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                }
                else
                {
                    objConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                DataTable dataExcel = new DataTable();
                // The sheet must be named Sheet1; otherwise the query throws and the message box
                // shows the error.
                OleDbDataAdapter da = new OleDbDataAdapter("select * from [Sheet1$]", objConn);
                da.Fill(dataExcel);
                // Rows without a point name are dropped; an empty grid loses its blank seed row.
                if (diem_rot.Rows.Count == 1 && ("" + diem_rot.Rows[0].Cells["ten"].Value) == "") ultraDataSource2.Rows.Clear();
                DataTable dt_rot = new DataTable();
                string[] a_cot = { "stt", "ma", "tinh", "huyen", "ten", "sl", "trang_thai" };
                foreach (string c in a_cot) dt_rot.Columns.Add(c);
                for (int i = 0; i < dataExcel.Rows.Count; i++)
                {
                    // Sheet column 3 holds the point name, so rows blank there are skipped, and a
                    // sheet with fewer than four columns yields no rows.
                    if (dataExcel.Columns.Count < 4 || dataExcel.Rows[i][3].ToString().Trim() == "") continue;
                    DataRow r = dt_rot.NewRow();
                    r["stt"] = "";
                    // Sheet columns 0–4 fill ma, tinh, huyen, ten and sl at table positions 1–5.
                    // stt stays empty and each row starts with trang_thai "Chưa có".
                    for (int j = 0; j < 5 && j < dataExcel.Columns.Count; j++) r[j + 1] = dataExcel.Rows[i][j].ToString().Trim();
                    r["trang_thai"] = "Chưa có";
                    dt_rot.Rows.Add(r);
                }
                bang.bang_ultra(ref ultraDataSource2, dt_rot, 1);
                P_STT();
                diem_rot_Leave(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Spells a whole amount in Vietnamese words followed by "việt nam đồng". Formatting with
        /// "#" rounds to an integer and gives an empty string for 0, so 0 comes out as "không".
        /// Digits are taken three at a time from the right as units, tens and hundreds, with nghìn,
        /// triệu or tỷ added per group. After tỷ the group words start again at nghìn.
        /// </summary>
        public string ChuyenDoi(double number)
        {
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
            // A negative amount is made positive for the digit walk and gets "Âm" in front at the
            // end.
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

                    // The group word is added when any digit of the group is nonzero, and tỷ (j ==
                    // 3) is added even for an all-zero group.
                    if ((donvi > 0) || (chuc > 0) || (tram > 0) || (j == 3))
                        str = tien[j] + str;
                    j++;
                    if (j > 3) j = 1;
                    // Trace for 1205: the first group has units 5, tens 0 and hundreds 2, giving
                    // "hai trăm lẻ năm". The second group holds only the 1, which puts "một nghìn"
                    // in front, and its tens of -1 ends the loop.
                    if ((donvi == 1) && (chuc > 1))
                        str = "một " + str;
                    else
                    {
                        // A 5 after a nonzero tens digit becomes "lăm", so 15 gives "mười lăm"; a
                        // zero tens digit before nonzero units adds "lẻ".
                        if ((donvi == 5) && (chuc > 0))
                            str = "lăm " + str;
                        else if (donvi > 0)
                            str = chuso[donvi] + " " + str;
                    }
                    // A tens or hundreds value of -1 means the leftmost digit was passed, so the
                    // loop stops.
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
                        // Hundreds are spelled, even as "không trăm", whenever any digit of the
                        // group is nonzero; an all-zero group adds nothing here.
                        if ((tram > 0) || (chuc > 0) || (donvi > 0)) str = chuso[tram] + " trăm " + str;
                    }
                    str = " " + str;


                }
            }
            if (booAm) str = "Âm " + str;
            return str + "việt nam đồng";
        }

        /// <summary>
        /// Sets tong_psinh to km_psinh × dongia × he_so rounded to a whole number, halves away from
        /// zero; e.g. 12.5 × 8,000 × 1.1 = 110,000. Setting it raises tong_psinh_ValueChanged,
        /// which copies the value into xang_dau and runs P_PHI.
        /// </summary>
        private void TINH_PSINH()
        {
            tong_psinh.Value = Math.Round(chuyen.OBJ_N(km_psinh.Value) * chuyen.OBJ_N(dongia.Value) * chuyen.OBJ_N(he_so.Value), 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Sets up part of the layout: nha_thau, the hidden dr_tt dropdown, panel1 with customer
        /// fees on its upper row and driver _tp fees below, and panel2 with the list grid and
        /// buttons. It wires phi_khac's Leave to P_PHI and the Enter handlers of cuoc_lx and pp_lx.
        /// xang_dau, k_tai and them_gio and their _tp twins are made read-only, so the user does
        /// not type those P_PHI terms.
        /// </summary>
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            appearance10.ForeColor = Color.MediumBlue;
            appearance10.TextHAlignAsString = "Center";
            this.nha_thau.Appearance = appearance10;
            this.nha_thau.CharacterCasing = CharacterCasing.Upper;
            this.nha_thau.f_sht_tkhao = "";
            this.nha_thau.f_tkhao = "";
            this.nha_thau.gchu = "";
            this.nha_thau.kt_loc = "/:";
            this.nha_thau.ktra = "";
            this.nha_thau.lke = "";
            this.nha_thau.Location = new Point(837, 66);
            this.nha_thau.Name = "nha_thau";
            this.nha_thau.Size = new Size(128, 21);
            this.nha_thau.TabIndex = 13;
            this.nha_thau.ten = "";
            this.nha_thau.Visible = false;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = SystemColors.InactiveCaption;
            this.dr_tt.DisplayLayout.Appearance = appearance11;
            this.dr_tt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_tt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ActiveBorder;
            appearance12.BackColor2 = SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = SystemColors.Window;
            this.dr_tt.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = SystemColors.GrayText;
            this.dr_tt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.dr_tt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = SystemColors.ControlLightLight;
            appearance14.BackColor2 = SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.ForeColor = SystemColors.GrayText;
            this.dr_tt.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.dr_tt.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_tt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = SystemColors.Window;
            appearance15.ForeColor = SystemColors.ControlText;
            this.dr_tt.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = SystemColors.Highlight;
            appearance16.ForeColor = SystemColors.HighlightText;
            this.dr_tt.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.dr_tt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_tt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = SystemColors.Window;
            this.dr_tt.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_tt.DisplayLayout.Override.CellAppearance = appearance18;
            this.dr_tt.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.dr_tt.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = SystemColors.Control;
            appearance19.BackColor2 = SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = SystemColors.Window;
            this.dr_tt.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.dr_tt.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.dr_tt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_tt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = SystemColors.Window;
            appearance21.BorderColor = Color.Silver;
            this.dr_tt.DisplayLayout.Override.RowAppearance = appearance21;
            this.dr_tt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = SystemColors.ControlLight;
            this.dr_tt.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.dr_tt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_tt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_tt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_tt.DisplayMember = "ma";
            this.dr_tt.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dr_tt.Location = new Point(12, 404);
            this.dr_tt.Name = "dr_tt";
            this.dr_tt.Size = new Size(28, 32);
            this.dr_tt.TabIndex = 434;
            this.dr_tt.ValueMember = "ma";
            this.dr_tt.Visible = false;
            this.lbl_so_rot.AutoSize = true;
            this.lbl_so_rot.Location = new Point(1014, 688);
            this.lbl_so_rot.Margin = new Padding(2, 0, 2, 0);
            this.lbl_so_rot.Name = "lbl_so_rot";
            this.lbl_so_rot.Size = new Size(13, 14);
            this.lbl_so_rot.TabIndex = 436;
            this.lbl_so_rot.Text = "0";
            this.lbl_so_rot.Visible = false;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.phi_khac);
            this.panel1.Controls.Add(this.pho_cam_tp);
            this.panel1.Controls.Add(this.pho_cam);
            this.panel1.Controls.Add(this.tien_tt_tp);
            this.panel1.Controls.Add(this.giamgia_tp);
            this.panel1.Controls.Add(this.pthuc_tp);
            this.panel1.Controls.Add(this.phi_khac_tp);
            this.panel1.Controls.Add(this.cuoc_qxe_tp);
            this.panel1.Controls.Add(this.cuoc_bx_tp);
            this.panel1.Controls.Add(this.cuoc_rot_tp);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.tong_lx);
            this.panel1.Controls.Add(this.label57);
            this.panel1.Controls.Add(this.pp_lx);
            this.panel1.Controls.Add(this.cuoc_rot);
            this.panel1.Controls.Add(this.cuoc_lx);
            this.panel1.Controls.Add(this.label54);
            this.panel1.Controls.Add(this.cuoc_qxe);
            this.panel1.Controls.Add(this.label52);
            this.panel1.Controls.Add(this.cuoc_bx);
            this.panel1.Controls.Add(this.label51);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Controls.Add(this.dvu_db);
            this.panel1.Controls.Add(this.tien_tt);
            this.panel1.Controls.Add(this.giamgia);
            this.panel1.Controls.Add(this.cuoc_chinh);
            this.panel1.Controls.Add(this.k);
            this.panel1.Controls.Add(this.pthuc);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.dthu);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Location = new Point(10, 258);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1326, 86);
            this.panel1.TabIndex = 20;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            appearance23.TextHAlignAsString = "Right";
            this.phi_khac.Appearance = appearance23;
            this.phi_khac.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.phi_khac.gchu = "";
            this.phi_khac.Location = new Point(538, 22);
            this.phi_khac.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.phi_khac.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.phi_khac.Name = "phi_khac";
            this.phi_khac.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.phi_khac.PromptChar = ' ';
            this.phi_khac.Size = new Size(96, 25);
            this.phi_khac.so_nguyen = 13;
            this.phi_khac.TabIndex = 31;
            this.phi_khac.ValueChanged += new EventHandler(this.phi_khac_ValueChanged);
            this.phi_khac.Leave += new EventHandler(this.phi_khac_Leave);
            appearance24.TextHAlignAsString = "Right";
            this.pho_cam_tp.Appearance = appearance24;
            this.pho_cam_tp.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.pho_cam_tp.gchu = "";
            this.pho_cam_tp.Location = new Point(422, 53);
            this.pho_cam_tp.MaskInput = "{LOC}nn,nnn,nnn";
            this.pho_cam_tp.Name = "pho_cam_tp";
            this.pho_cam_tp.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.pho_cam_tp.PromptChar = ' ';
            this.pho_cam_tp.Size = new Size(96, 25);
            this.pho_cam_tp.so_nguyen = 8;
            this.pho_cam_tp.TabIndex = 495;
            appearance25.TextHAlignAsString = "Right";
            this.pho_cam.Appearance = appearance25;
            this.pho_cam.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.pho_cam.gchu = "";
            this.pho_cam.Location = new Point(422, 24);
            this.pho_cam.MaskInput = "{LOC}nn,nnn,nnn";
            this.pho_cam.Name = "pho_cam";
            this.pho_cam.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.pho_cam.PromptChar = ' ';
            this.pho_cam.Size = new Size(96, 25);
            this.pho_cam.so_nguyen = 8;
            this.pho_cam.TabIndex = 30;
            appearance26.TextHAlignAsString = "Right";
            this.tien_tt_tp.Appearance = appearance26;
            this.tien_tt_tp.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tien_tt_tp.gchu = "";
            this.tien_tt_tp.Location = new Point(1207, 54);
            this.tien_tt_tp.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.tien_tt_tp.Name = "tien_tt_tp";
            this.tien_tt_tp.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien_tt_tp.PromptChar = ' ';
            this.tien_tt_tp.Size = new Size(106, 25);
            this.tien_tt_tp.so_nguyen = 10;
            this.tien_tt_tp.TabIndex = 44;
            appearance27.TextHAlignAsString = "Right";
            this.giamgia_tp.Appearance = appearance27;
            this.giamgia_tp.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.giamgia_tp.gchu = "";
            this.giamgia_tp.Location = new Point(1104, 54);
            this.giamgia_tp.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.giamgia_tp.Name = "giamgia_tp";
            this.giamgia_tp.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.giamgia_tp.PromptChar = ' ';
            this.giamgia_tp.Size = new Size(83, 25);
            this.giamgia_tp.so_nguyen = 13;
            this.giamgia_tp.TabIndex = 43;
            this.pthuc_tp.FormattingEnabled = true;
            this.pthuc_tp.kieu = null;
            this.pthuc_tp.Location = new Point(654, 58);
            this.pthuc_tp.Margin = new Padding(2, 3, 2, 3);
            this.pthuc_tp.Name = "pthuc_tp";
            this.pthuc_tp.Size = new Size(96, 22);
            this.pthuc_tp.TabIndex = 39;
            this.pthuc_tp.ten = "";
            appearance28.TextHAlignAsString = "Right";
            this.phi_khac_tp.Appearance = appearance28;
            this.phi_khac_tp.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.phi_khac_tp.gchu = "";
            this.phi_khac_tp.Location = new Point(538, 53);
            this.phi_khac_tp.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.phi_khac_tp.Name = "phi_khac_tp";
            this.phi_khac_tp.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.phi_khac_tp.PromptChar = ' ';
            this.phi_khac_tp.Size = new Size(96, 25);
            this.phi_khac_tp.so_nguyen = 13;
            this.phi_khac_tp.TabIndex = 38;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(3, 61);
            this.label10.Margin = new Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(39, 15);
            this.label10.TabIndex = 432;
            this.label10.Text = "Lái xe";
            appearance29.TextHAlignAsString = "Right";
            this.tong_lx.Appearance = appearance29;
            this.tong_lx.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tong_lx.gchu = "";
            this.tong_lx.Location = new Point(998, 55);
            this.tong_lx.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tong_lx.Name = "tong_lx";
            this.tong_lx.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tong_lx.PromptChar = ' ';
            this.tong_lx.Size = new Size(86, 25);
            this.tong_lx.so_nguyen = 13;
            this.tong_lx.TabIndex = 42;
            this.label57.AutoSize = true;
            this.label57.Location = new Point(545, 3);
            this.label57.Margin = new Padding(2, 0, 2, 0);
            this.label57.Name = "label57";
            this.label57.Size = new Size(47, 14);
            this.label57.TabIndex = 431;
            this.label57.Text = "Phí khác";
            appearance30.TextHAlignAsString = "Right";
            this.pp_lx.Appearance = appearance30;
            this.pp_lx.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.pp_lx.gchu = "";
            this.pp_lx.Location = new Point(886, 54);
            this.pp_lx.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.pp_lx.Name = "pp_lx";
            this.pp_lx.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.pp_lx.PromptChar = ' ';
            this.pp_lx.Size = new Size(92, 25);
            this.pp_lx.so_nguyen = 13;
            this.pp_lx.TabIndex = 41;
            this.pp_lx.KeyDown += new KeyEventHandler(this.pp_lx_KeyDown);
            appearance31.TextHAlignAsString = "Right";
            this.cuoc_lx.Appearance = appearance31;
            this.cuoc_lx.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cuoc_lx.gchu = "";
            this.cuoc_lx.Location = new Point(770, 55);
            this.cuoc_lx.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_lx.Name = "cuoc_lx";
            this.cuoc_lx.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_lx.PromptChar = ' ';
            this.cuoc_lx.Size = new Size(96, 25);
            this.cuoc_lx.so_nguyen = 13;
            this.cuoc_lx.TabIndex = 40;
            this.cuoc_lx.ValueChanged += new EventHandler(this.cuoc_lx_ValueChanged);
            this.cuoc_lx.KeyDown += new KeyEventHandler(this.cuoc_lx_KeyDown);
            this.label54.AutoSize = true;
            this.label54.Location = new Point(423, 3);
            this.label54.Margin = new Padding(2, 0, 2, 0);
            this.label54.Name = "label54";
            this.label54.Size = new Size(48, 14);
            this.label54.TabIndex = 427;
            this.label54.Text = "Phố cấm";
            this.label52.AutoSize = true;
            this.label52.Location = new Point(313, 3);
            this.label52.Margin = new Padding(2, 0, 2, 0);
            this.label52.Name = "label52";
            this.label52.Size = new Size(48, 14);
            this.label52.TabIndex = 423;
            this.label52.Text = "Quay xe";
            this.label51.AutoSize = true;
            this.label51.Location = new Point(203, 3);
            this.label51.Margin = new Padding(2, 0, 2, 0);
            this.label51.Name = "label51";
            this.label51.Size = new Size(47, 14);
            this.label51.TabIndex = 421;
            this.label51.Text = "Bốc xếp";
            this.label50.AutoSize = true;
            this.label50.Location = new Point(85, 3);
            this.label50.Margin = new Padding(2, 0, 2, 0);
            this.label50.Name = "label50";
            this.label50.Size = new Size(48, 14);
            this.label50.TabIndex = 12;
            this.label50.Text = "Điểm rớt";
            appearance32.TextHAlignAsString = "Right";
            this.xang_dau_tp.Appearance = appearance32;
            this.xang_dau_tp.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xang_dau_tp.gchu = "";
            this.xang_dau_tp.Location = new Point(313, 681);
            this.xang_dau_tp.MaskInput = "{LOC}nn,nnn,nnn";
            this.xang_dau_tp.Name = "xang_dau_tp";
            this.xang_dau_tp.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.xang_dau_tp.PromptChar = ' ';
            this.xang_dau_tp.ReadOnly = true;
            this.xang_dau_tp.Size = new Size(64, 25);
            this.xang_dau_tp.so_nguyen = 8;
            this.xang_dau_tp.TabIndex = 440;
            appearance33.TextHAlignAsString = "Right";
            this.xang_dau.Appearance = appearance33;
            this.xang_dau.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xang_dau.gchu = "";
            this.xang_dau.Location = new Point(313, 651);
            this.xang_dau.MaskInput = "{LOC}nn,nnn,nnn";
            this.xang_dau.Name = "xang_dau";
            this.xang_dau.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.xang_dau.PromptChar = ' ';
            this.xang_dau.ReadOnly = true;
            this.xang_dau.Size = new Size(64, 25);
            this.xang_dau.so_nguyen = 8;
            this.xang_dau.TabIndex = 29;
            this.label62.AutoSize = true;
            this.label62.Location = new Point(315, 655);
            this.label62.Margin = new Padding(2, 0, 2, 0);
            this.label62.Name = "label62";
            this.label62.Size = new Size(54, 14);
            this.label62.TabIndex = 438;
            this.label62.Text = "Km p.sinh";
            appearance34.TextHAlignAsString = "Right";
            this.k_tai_tp.Appearance = appearance34;
            this.k_tai_tp.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.k_tai_tp.gchu = "";
            this.k_tai_tp.Location = new Point(234, 682);
            this.k_tai_tp.MaskInput = "{LOC}nn,nnn,nnn";
            this.k_tai_tp.Name = "k_tai_tp";
            this.k_tai_tp.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.k_tai_tp.PromptChar = ' ';
            this.k_tai_tp.ReadOnly = true;
            this.k_tai_tp.Size = new Size(65, 25);
            this.k_tai_tp.so_nguyen = 8;
            this.k_tai_tp.TabIndex = 437;
            appearance35.TextHAlignAsString = "Right";
            this.k_tai.Appearance = appearance35;
            this.k_tai.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.k_tai.gchu = "";
            this.k_tai.Location = new Point(234, 651);
            this.k_tai.MaskInput = "{LOC}nn,nnn,nnn";
            this.k_tai.Name = "k_tai";
            this.k_tai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.k_tai.PromptChar = ' ';
            this.k_tai.ReadOnly = true;
            this.k_tai.Size = new Size(64, 25);
            this.k_tai.so_nguyen = 8;
            this.k_tai.TabIndex = 28;
            this.label55.AutoSize = true;
            this.label55.Location = new Point(237, 655);
            this.label55.Margin = new Padding(2, 0, 2, 0);
            this.label55.Name = "label55";
            this.label55.Size = new Size(52, 14);
            this.label55.TabIndex = 429;
            this.label55.Text = "Không tải";
            this.label53.AutoSize = true;
            this.label53.Location = new Point(149, 655);
            this.label53.Margin = new Padding(2, 0, 2, 0);
            this.label53.Name = "label53";
            this.label53.Size = new Size(51, 14);
            this.label53.TabIndex = 425;
            this.label53.Text = "Thu khay";
            appearance36.TextHAlignAsString = "Right";
            this.them_gio_tp.Appearance = appearance36;
            this.them_gio_tp.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.them_gio_tp.gchu = "";
            this.them_gio_tp.Location = new Point(293, 686);
            this.them_gio_tp.MaskInput = "{LOC}nn,nnn,nnn";
            this.them_gio_tp.Name = "them_gio_tp";
            this.them_gio_tp.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.them_gio_tp.PromptChar = ' ';
            this.them_gio_tp.ReadOnly = true;
            this.them_gio_tp.Size = new Size(64, 25);
            this.them_gio_tp.so_nguyen = 8;
            this.them_gio_tp.TabIndex = 14;
            this.them_gio_tp.Visible = false;
            appearance37.TextHAlignAsString = "Right";
            this.them_gio.Appearance = appearance37;
            this.them_gio.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.them_gio.gchu = "";
            this.them_gio.Location = new Point(183, 686);
            this.them_gio.MaskInput = "{LOC}nn,nnn,nnn";
            this.them_gio.Name = "them_gio";
            this.them_gio.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.them_gio.PromptChar = ' ';
            this.them_gio.ReadOnly = true;
            this.them_gio.Size = new Size(64, 25);
            this.them_gio.so_nguyen = 8;
            this.them_gio.TabIndex = 29;
            this.them_gio.Visible = false;
            this.them_gio.ValueChanged += new EventHandler(this.them_gio_ValueChanged);
            this.panel2.Controls.Add(this.gr_lke);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.nut3);
            this.panel2.Controls.Add(this.nut2);
            this.panel2.Controls.Add(this.nut1);
            this.panel2.Controls.Add(this.btn_mau);
            this.panel2.Controls.Add(this.btnbosung);
            this.panel2.Controls.Add(this.btn_luu);
            this.panel2.Controls.Add(this.btn_moi);
            this.panel2.Controls.Add(this.btn_huy);
            this.panel2.Controls.Add(this.btn_in);
            this.panel2.Controls.Add(this.btn_in_a5);
            this.panel2.Controls.Add(this.xem_a5);
            this.panel2.Controls.Add(this.kem_nguoi);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.ky_thue);
            this.panel2.Location = new Point(7, 350);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1327, 358);
            this.panel2.TabIndex = 21;
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance38.BackColor = SystemColors.Window;
            appearance38.BorderColor = SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance38;
        }

        private void phi_khac_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaving the other-fees field retotals both fee rows through P_PHI.
        /// </summary>
        private void phi_khac_Leave(object sender, EventArgs e)
        {
            P_PHI();
        }

        /// <summary>
        /// Enter sets tong_lx to cuoc_lx plus pp_lx as whole numbers; tien_tt_tp is not recomputed
        /// here and changes only in P_PHI.
        /// </summary>
        private void pp_lx_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {


                tong_lx.Value = int.Parse(cuoc_lx.Value.ToString()) + int.Parse(pp_lx.Value.ToString());

            }
        }

        /// <summary>
        /// Gives the same total as pp_lx_KeyDown when Enter is pressed in cuoc_lx.
        /// </summary>
        private void cuoc_lx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                tong_lx.Value = int.Parse(cuoc_lx.Value.ToString()) + int.Parse(pp_lx.Value.ToString());

            }
        }

        private void them_gio_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
