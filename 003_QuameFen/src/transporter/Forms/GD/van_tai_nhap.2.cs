/*
 * Fills the shipment entry fields from the row picked in the gr_lke grid, then loads related rows
 * through Cthuvien.dbsql.Fdt_LKE, keyed on soid, to fill the drop-point list and the extra-fee
 * amounts. CHUYEN_HANG first clears the extra-fee amounts and checkboxes, then copies the grid
 * cells into controls, calling ktra_kh and xe_chi_tiet partway through. It holds b_chuyen_hang at
 * 1 while it writes and sets it back to 0 on its last line. Key handlers on ma_kh and kluong apply
 * customer defaults, open the khoi_luong_179 window on F1, or run TINH_KLUONG_QD and gr_nhap on
 * Return. xe_chi_tiet and xe_chi_tiet_lxe share b_thoat, setting it to "K" before a vehicle lookup
 * and to "C" when the lookup throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using System.Web.Services.Configuration;
using System.Net.Http;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : fnhap
    {

        /// <summary>
        /// Loads one grid row into the form: it resets the fee fields, copies the cells, runs the
        /// vehicle and point lookups, and then sets which panels are visible.
        /// </summary>
        private void CHUYEN_HANG()
        {
            // b_chuyen_hang stays 1 from here to the final line of the method, so it is 1 while
            // every control below is written. If an uncaught exception ends the method early, the
            // reset to 0 never runs.
            b_chuyen_hang = 1;
            b_boc_xep = 0;
            b_quay_xe = 0;
            b_cuoc_rot = 0;

            // The _tp amounts are cleared along with their plain counterparts, so nothing from the
            // previously loaded row survives in either set.
            b_boc_xep_tp = 0;
            b_quay_xe_tp = 0;
            b_cuoc_rot_tp = 0;
            cuoc_rot.Value = 0;
            cuoc_bx.Value = 0;
            cuoc_qxe.Value = 0;
            cuoc_tkhay.Value = 0;
            // The boxes start unticked because the code below only ever ticks them. Without this,
            // a row with no "C" flags would keep the ticks of the row loaded before it.
            quay_xe.Checked = false;
            boc_xep.Checked = false;
            thu_khay.Checked = false;
            khong_tai.Checked = false;
            cuoc_rot_tp.Value = 0;
            cuoc_bx_tp.Value = 0;
            cuoc_qxe_tp.Value = 0;
            cuoc_tkhay_tp.Value = 0;

            // A negative index means no row was found, and then only the resets above take effect.
            Int32 ir = grid2.Fi_TIM_ROW(gr_lke);
            if (ir >= 0)
            {

                // The customer code goes into both ma_kh and txtmakh before ktra_kh runs.
                // kluong_KeyDown later copies txtmakh back into ma_kh when ma_kh is blank.
                ma_kh.Text = gr_lke.Rows[ir].Cells["ma_kh"].Value.ToString();
                txtmakh.Text = gr_lke.Rows[ir].Cells["ma_kh"].Value.ToString();
                ktra_kh();
                so_hieu.Text = gr_lke.Rows[ir].Cells["so_hieu"].Value.ToString();
                kh_gui.Value = gr_lke.Rows[ir].Cells["kh_gui"].Value.ToString();
                dthoai_gui.Text = gr_lke.Rows[ir].Cells["dt_gui"].Value.ToString();
                ddl_noiphat.Value = gr_lke.Rows[ir].Cells["tinh"].Value.ToString();
                kh_nhan.Text = gr_lke.Rows[ir].Cells["nnhan_nhan"].Value.ToString();
                dt_nhan.Text = gr_lke.Rows[ir].Cells["dthoai_nhan"].Value.ToString();
                nha_thau.Text = gr_lke.Rows[ir].Cells["dthoai_nhan"].Value.ToString();
                dr_hang.SelectedValue = gr_lke.Rows[ir].Cells["loai_bp"].Value.ToString();

                // Each guarded assignment swallows its own failure, so a missing column or a
                // rejected value leaves that control with the previous row's value. The cells
                // outside a try stop the whole load instead.
                try
                {
                    sokien.Value = gr_lke.Rows[ir].Cells["so_kien"].Value.ToString();
                }
                catch { }
                try
                {
                    dr_kenh.SelectedValue = gr_lke.Rows[ir].Cells["kenh"].Value.ToString();
                }
                catch { }

                // cuoc_bx is written before the parse. A cell such as "150000" parses above zero
                // and ticks boc_xep. An empty cell throws FormatException, which is caught, so
                // boc_xep stays as reset unless the "C" flag below ticks it.
                try
                {
                    cuoc_bx.Value = gr_lke.Rows[ir].Cells["cuoc_bx"].Value.ToString();
                    Single Fs_gia_tri = Single.Parse(gr_lke.Rows[ir].Cells["cuoc_bx"].Value.ToString());


                    if (Fs_gia_tri > 0)
                    {

                        boc_xep.Checked = true;
                    }
                }
                catch { }
                try
                {
                    pho_cam.Value = gr_lke.Rows[ir].Cells["pho_cam"].Value.ToString();
                }
                catch { }

                kluong.Value = gr_lke.Rows[ir].Cells["kluong"].Value.ToString();
                dia_chi.Text = gr_lke.Rows[ir].Cells["dchi_gui"].Value.ToString();
                dc_nhan.Text = gr_lke.Rows[ir].Cells["dchi_nhan"].Value.ToString();
                trong_tai.Value = gr_lke.Rows[ir].Cells["trong_tai"].Value.ToString();
                soid.Text = gr_lke.Rows[ir].Cells["so_id"].Value.ToString();

                try
                {
                    dr_giaonhan.SelectedValue = gr_lke.Rows[ir].Cells["giao_nhan"].Value.ToString();
                }
                catch { }

                tien_tt.Value = chuyen.OBJ_I(gr_lke.Rows[ir].Cells["tien_tt"].Value);

                giamgia.Value = chuyen.CH_CSO(gr_lke.Rows[ir].Cells["giamgia"].Value.ToString());
                dai.Value = chuyen.CH_CSO(gr_lke.Rows[ir].Cells["dai"].Value.ToString());
                rong.Value = chuyen.CH_CSO(gr_lke.Rows[ir].Cells["rong"].Value.ToString());
                cao.Value = chuyen.CH_CSO(gr_lke.Rows[ir].Cells["cao"].Value.ToString());
                kluong_qd.Value = chuyen.CH_CSO(gr_lke.Rows[ir].Cells["kluong_qd"].Value.ToString());

                nd.Text = gr_lke.Rows[ir].Cells["nd"].Value.ToString();
                gio.Value = gr_lke.Rows[ir].Cells["gio"].Value.ToString();


                ma_dtac.Text = gr_lke.Rows[ir].Cells["bang_cuoc"].Value.ToString();

                dvu_db.Value = chuyen.CH_CSO(gr_lke.Rows[ir].Cells["dvu_db"].Value.ToString());
                dthu.Value = chuyen.CH_CSO(gr_lke.Rows[ir].Cells["dthu"].Value.ToString());

                cuoc_chinh.Value = chuyen.CH_CSO(gr_lke.Rows[ir].Cells["cuoc_chinh"].Value.ToString());

                //Ngay chuyen hang
                ngay_adung.Text = gr_lke.Rows[ir].Cells["ngay_adung"].Value.ToString();

                //So kien
                txtsokien.Value = gr_lke.Rows[ir].Cells["so_kien"].Value.ToString();

                // This overwrites the trong_tai value set from the trong_tai column earlier. If
                // reading trongtai throws, the field becomes "0" rather than keeping that earlier
                // value.
                try
                {
                    trong_tai.Value = gr_lke.Rows[ir].Cells["trongtai"].Value.ToString();
                }
                catch
                {
                    trong_tai.Value = "0";
                }

                bien_xe.Value = gr_lke.Rows[ir].Cells["dt_gui"].Value.ToString();
                // xe_chi_tiet reads bien_xe, so it must run after the line above. When its lookup
                // returns rows, it overwrites the ma_dtac and nha_thau values set earlier in this
                // method.
                xe_chi_tiet();
                // Only the exact text "2" picks the first status label. Every other value,
                // including empty, picks the second.
                if (gr_lke.Rows[ir].Cells["ma_tke"].Value.ToString() == "2")
                    trang_thai.Text = "Điều phối";
                else trang_thai.Text = "Đối soát";

                // Maps p_t to a list position: T→2, P→1, G→0, N→3. Any other code leaves pthuc at
                // whatever index it already had.
                if (gr_lke.Rows[ir].Cells["p_t"].Value.ToString() == "T")
                    pthuc.SelectedIndex = 2;
                else if (gr_lke.Rows[ir].Cells["p_t"].Value.ToString() == "P")
                    pthuc.SelectedIndex = 1;
                else if (gr_lke.Rows[ir].Cells["p_t"].Value.ToString() == "G")
                    pthuc.SelectedIndex = 0;
                else if (gr_lke.Rows[ir].Cells["p_t"].Value.ToString() == "N")
                    pthuc.SelectedIndex = 3;


                so_luong.Value = gr_lke.Rows[ir].Cells["so_luong"].Value.ToString();


                try
                {
                    cuoc_lx.Value = gr_lke.Rows[ir].Cells["cuoc_lx"].Value.ToString();
                }
                catch { }

                // tong_psinh and xang_dau both take the phi_xdau cell. If the first assignment
                // throws, the second is skipped.
                try
                {
                    tong_psinh.Value = gr_lke.Rows[ir].Cells["phi_xdau"].Value.ToString();
                    xang_dau.Value = gr_lke.Rows[ir].Cells["phi_xdau"].Value.ToString();
                }
                catch { }

                try
                {
                    km_psinh.Value = gr_lke.Rows[ir].Cells["km_psinh"].Value.ToString();
                }
                catch { }
                try
                {
                    he_so.Value = gr_lke.Rows[ir].Cells["he_so"].Value.ToString();
                }
                catch { }
                try
                {
                    dongia.Value = gr_lke.Rows[ir].Cells["don_gia"].Value.ToString();
                }
                catch { }
                try
                {
                    pp_lx.Value = gr_lke.Rows[ir].Cells["pp_lx"].Value.ToString();
                }
                catch { }
                try
                {
                    tong_lx.Value = gr_lke.Rows[ir].Cells["tong_lx"].Value.ToString();
                }
                catch { }
                //Kem ng van chuyen
                kem_nguoi.Value = gr_lke.Rows[ir].Cells["kem_nguoi"].Value.ToString();

                //Ky thue
                ky_thue.Value = gr_lke.Rows[ir].Cells["ky_thue"].Value.ToString();
                // ngay_nghi is unticked first, so only a cell of exactly "1" leaves it ticked. The
                // two hour fields are written only when their cells are non-empty; an empty cell
                // keeps the prior value.
                ngay_nghi.Checked = false;
                if (gr_lke.Rows[ir].Cells["ngay_nghi"].Value.ToString() == "1")
                {
                    ngay_nghi.Checked = true;
                }
                if (gr_lke.Rows[ir].Cells["gio_nghi"].Value.ToString() != "")
                {
                    gio_nghi.Value = gr_lke.Rows[ir].Cells["gio_nghi"].Value.ToString();
                }
                if (gr_lke.Rows[ir].Cells["gio_thuong"].Value.ToString() != "")
                {
                    gio_thuong.Value = gr_lke.Rows[ir].Cells["gio_thuong"].Value.ToString();
                }

                //Bóc xếp
                if (gr_lke.Rows[ir].Cells["boc_xep"].Value.ToString() == "C")
                {
                    // Only "C" ticks a box, and nothing here unticks one. boc_xep can therefore
                    // already be ticked by a positive cuoc_bx above, whatever its flag says.
                    boc_xep.Checked = true;
                }
                if (gr_lke.Rows[ir].Cells["thu_khay"].Value.ToString() == "C")
                {
                    thu_khay.Checked = true;
                }

                if (gr_lke.Rows[ir].Cells["quay_xe"].Value.ToString() == "C")
                {
                    quay_xe.Checked = true;
                }
                if (gr_lke.Rows[ir].Cells["khong_tai"].Value.ToString() == "C")
                {
                    khong_tai.Checked = true;
                }
                try
                {
                    // The point rows for soid are bound to ultraDataSource2 and counted into
                    // lbl_so_rot. For example, 3 rows show "3", and the tinh of the row at index 2
                    // goes to P_TINH_TEN_MA. With zero rows, indexing Rows[-1] throws, so the
                    // catch clears the just-bound rows and shows "0".
                    System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE(soid.Text, "VTAI_DIEM_NHAN_LKE_230");
                    Cthuvien.bang.bang_ultra(ref ultraDataSource2, dt);

                    lbl_so_rot.Text = dt.Rows.Count.ToString();

                    string ten_tinh = dt.Rows[dt.Rows.Count - 1]["tinh"].ToString();

                    Int32 ir_tinh = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ten", ten_tinh);
                    try
                    {
                        P_TINH_TEN_MA(ten_tinh);

                    }
                    catch { }
                }
                catch
                {
                    ultraDataSource2.Rows.Clear();
                    lbl_so_rot.Text = "0";
                }
                try
                {
                    // Each VTAI_KGIA_LKE row for soid is matched on ma_dv: DIEMROT fills cuoc_rot,
                    // THUKHAY fills cuoc_tkhay and QUAYXE fills cuoc_qxe. If a code appears more
                    // than once, the last row wins, and other codes are ignored.
                    DataTable dt1 = dbsql.Fdt_LKE(soid.Text, "VTAI_KGIA_LKE");
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        try
                        {
                            if (dt1.Rows[i]["ma_dv"].ToString() == "DIEMROT")
                            {
                                cuoc_rot.Value = dt1.Rows[i]["cuoc"].ToString();
                            }
                        }
                        catch { }
                        try
                        {
                            if (dt1.Rows[i]["ma_dv"].ToString() == "THUKHAY")
                            {
                                cuoc_tkhay.Value = dt1.Rows[i]["cuoc"].ToString();
                            }
                        }
                        catch { }
                        try
                        {
                            if (dt1.Rows[i]["ma_dv"].ToString() == "QUAYXE")
                            {
                                cuoc_qxe.Value = dt1.Rows[i]["cuoc"].ToString();
                            }
                        }
                        catch { }
                    }
                }
                catch { }
                bill_tong.Text = gr_lke.Rows[ir].Cells["ten_ctu"].Value.ToString();
                // s_tim is fetched here for the uppercased customer code and is only used by the
                // p_ktra visibility test at the end.
                string  s_tim = Cthuvien.lenh.FHOI_THAMSO("bang_cuoc", ma_kh.Text.ToUpper());
                   // chu_nhat and txt_cn are shown only for customer MAP with ky_thue at index 4.
                   // The int.Parse sits inside no try, so an empty or non-numeric cell ends the
                   // load here.
                   if (ma_kh.Text.ToUpper() == "MAP")
                {
                    if (ky_thue.SelectedIndex == 4)
                    {
                        chu_nhat.SelectedIndex= int.Parse(gr_lke.Rows[ir].Cells["chu_nhat"].Value.ToString());
                       
                        chu_nhat.Visible = true;
                        txt_cn.Visible = true;
                    }
                }
                // None of these int.Parse calls is guarded. A cell such as "" or "12.5" throws out
                // of the method, leaving the remaining fields unfilled and b_chuyen_hang at 1.
                phi_khac.Value = int.Parse(gr_lke.Rows[ir].Cells["phi_khac"].Value.ToString());
                bill_dtac.Text= gr_lke.Rows[ir].Cells["bill_dtac"].Value.ToString();

                cuoc_rot_tp.Value = int.Parse(gr_lke.Rows[ir].Cells["diem_rot_tp"].Value.ToString());
                cuoc_bx_tp.Value = int.Parse(gr_lke.Rows[ir].Cells["boc_xep_tp"].Value.ToString());
                cuoc_qxe_tp.Value = int.Parse(gr_lke.Rows[ir].Cells["quay_xe_tp"].Value.ToString());
                xang_dau_tp.Value = int.Parse(gr_lke.Rows[ir].Cells["km_tp"].Value.ToString());
                pho_cam_tp.Value = int.Parse(gr_lke.Rows[ir].Cells["pho_cam_tp"].Value.ToString());
                phi_khac_tp.Value = int.Parse(gr_lke.Rows[ir].Cells["phi_khac_tp"].Value.ToString());
                tien_tt_tp.Value = int.Parse(gr_lke.Rows[ir].Cells["tong_lx"].Value.ToString());
                // A "C" from FQL_HOI_Q hides p_ktra. Otherwise p_ktra and label45 are shown only
                // when dthu's text is not "0", so a "0" leaves them as they were.
                if (lenh.FQL_HOI_Q("CPN", "NTN", "N") == "C")
                {
                    p_ktra.Visible = false;
                }
                else
                {
                    if (dthu.Value.ToString()!="0")
                    {
                        p_ktra.Visible = true;
                        label45.Visible = true;
                    }
                }
                // This runs after the test above and can hide p_ktra again. It does so when the
                // customer's s_tim is anything but CUOCCHUNG and dthu's text is "0".
                if (s_tim != "CUOCCHUNG" & dthu.Value.ToString() == "0")
                {
                    p_ktra.Visible = false;
                }


               
            }
            b_chuyen_hang = 0;
        }

        /// <summary>
        /// Each click reloads the form from the grid's current row, so every edit typed into the
        /// fields is overwritten.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }

        /// <summary>
        /// This handler runs on every key. Before checking the key, it refills a blank or
        /// single-space ma_kh from txtmakh.
        /// </summary>
        private void kluong_KeyDown(object sender, KeyEventArgs e)
        {

            if (ma_kh.Value.ToString() == "" || ma_kh.Value.ToString() == " ")
            {
                ma_kh.Value = txtmakh.Text;
            }
            if (e.KeyCode == Keys.F1)
            {
                string ls_so_ct = soid.Text;
                // If form2.Ff_MO returns an existing khoi_luong_179 window, that window is shown
                // as it is. Only when it returns null is a new window built with the current soid.
                QuameFen.Forms.GD.khoi_luong_179 frm_ctiet2 = (QuameFen.Forms.GD.khoi_luong_179)form2.Ff_MO("khoi_luong_179");
                if (frm_ctiet2 == null) frm_ctiet2 = new QuameFen.Forms.GD.khoi_luong_179(ls_so_ct);
                frm_ctiet2.Owner = this;
                frm_ctiet2.Show();
                frm_ctiet2.Activate();
            }
            // On Return, a kluong of "0" is first filled by Cthuvien.bang.Fn_TIM_TONG over the
            // kluong column of Cthuvien.se.b_dt_sk. TINH_KLUONG_QD then runs before
            // gr_nhap(diem_rot). If the value is still "0", only the message is shown.
            if (e.KeyCode == Keys.Return)
            {
                System.Data.DataTable dt_sk = Cthuvien.se.b_dt_sk;

                if (kluong.Value.ToString() == "0")
                {
                    kluong.Value = Cthuvien.bang.Fn_TIM_TONG(dt_sk, "kluong");
                }
                if (kluong.Value.ToString() != "0")
                {
                    TINH_KLUONG_QD();
                    gr_nhap(diem_rot);
                }
                else
                {
                    MessageBox.Show("loi:Nhập khối lượng hàng:loi");
                }
            }
        }

        /// <summary>
        /// Return with a non-empty code applies that customer's defaults. Other keys, or Return
        /// with an empty code, do nothing.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text != "")
                {

                    ma_kh_lhe();


                }
            }
        }
        /// <summary>
        /// Finds the uppercased ma_kh in the "ma" column of Cthuvien.se.b_dt_ma_kh and copies its
        /// address and name. The row's dchi_hcm and dthoai_hcm set boc_xep and thu_khay: "1" ticks
        /// a box, any other value unticks it. With no match, nothing changes. An exception partway
        /// through leaves the fields written so far in place.
        /// </summary>
        private void ma_kh_lhe()
        {
            Int32 ir = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());
            if (ir > -1)
            {
                try
                {
                    dia_chi.Text = Cthuvien.se.b_dt_ma_kh.Rows[ir]["dchi"].ToString();
                    ten_kh.Text = Cthuvien.se.b_dt_ma_kh.Rows[ir]["ten"].ToString();

                    String ls_boc_xep = Cthuvien.se.b_dt_ma_kh.Rows[ir]["dchi_hcm"].ToString();
                    String ls_thu_khay = Cthuvien.se.b_dt_ma_kh.Rows[ir]["dthoai_hcm"].ToString();


                    if (ls_boc_xep == "1")
                    {
                        boc_xep.Checked = true;
                    }
                    else
                    {
                        boc_xep.Checked = false;
                    }
                    if (ls_thu_khay == "1")
                    {
                        thu_khay.Checked = true;
                    }
                    else
                    {
                        thu_khay.Checked = false;
                    }
                }
                catch { }
            }


        }







    }
}
