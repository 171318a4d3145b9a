/*
 * Windows Forms handlers for a transport entry screen: picking a row in the header grid loads its
 * detail lines through VTAI_BKE_XEM_ID, and clicking a detail row copies every column into the
 * edit fields, then fetches its drop points, product lines and extra charges. The cancel button
 * deletes the selected shipment by its id and reloads the day's list. Entering a weight computes a
 * billable weight from the size fields. soid holds the loaded shipment's id and is the key for
 * every later stored-procedure call, and b_chuyen_hang is raised to 1 while CHUYEN_HANG fills the
 * fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using static Cthuvien.se;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Net.Http;
using Infragistics.Win.UltraWinEditors;
using Newtonsoft.Json;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using CrystalDecisions.Windows.Forms;
using System.Linq.Expressions;
namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : fnhap
    {
        private void btn_huy_Click(object sender, EventArgs e)
        {
            // soid stays "0" until CHUYEN_HANG has loaded a row, so nothing is sent to the delete
            // procedure without a chosen shipment.
            if (soid.Text == "0") { MessageBox.Show("loi:Chưa chọn bill:loi"); return; }
            se_nsd se = new se_nsd();
            int b_see = 0;
            if (trang_thai.Text == "Điều phối") b_see = 2;

            DialogResult kq = MessageBox.Show("Bạn có muốn xóa chuyến xe này không?", "Hủy bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Answering No closes the whole form rather than only dismissing the prompt.
            if (kq == DialogResult.No) { this.Close(); return; }
            {
                try
                {
                    // The delete is keyed only by soid; on any exception the message is shown and
                    // the list is not refreshed.
                    dbsql.P_GOIHAM(new object[] { soid.Text }, "VTAI_LO_HANG_XOA");

                    MessageBox.Show("Hủy số liệu thành công!");
                    // Refreshes the list before P_MOI runs, so the grids no longer show the
                    // deleted shipment.
                    Get_Data();
                    P_MOI();
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); return; }
            }



        }
        /// <summary>
        /// Empties the detail and product grids, then reloads ultraDataSource4 with the shipments
        /// for the date in ngay_adung.
        /// </summary>
        void Get_Data()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            bang.bang_ultra(ref ultraDataSource1, dt);
            bang.bang_ultra(ref ultraDataSource5, dt);
            int i_ngay = 0;
            // Text with a slash passes its first ten characters to chuyen.CNG_SO; otherwise the
            // text is taken as ddMMyyyy and its substrings at offsets 4, 2 and 0 are joined into
            // yyyyMMdd before int.Parse.
            if (ngay_adung.Text.Contains("/")) { i_ngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10)); }
            else { i_ngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2)); }
            se_nsd se = new se_nsd();
            try
            {
                // A failed query leaves ultraDataSource4 untouched, while the two grids cleared
                // above stay empty.
                dt = dbsql.Fdt_LKE(new object[] { i_ngay.ToString() }, "VTAI_BKE_XEM");
                bang.bang_ultra(ref ultraDataSource4, dt);

            }
            catch (Exception em)
            { MessageBox.Show(em.Message); }
        }
        /// <summary>
        /// Uses the size fields and the piece count to set the weight that is charged.
        /// </summary>
        void TINH_KLUONG_QD()
        {
            try
            {
                // Each piece's volume is divided by 6000 and rounded to one decimal before being
                // multiplied by the piece count: 60 × 50 × 40 gives 120000 / 6000 = 20.0, and 3
                // pieces give 60.
                double sqd = Math.Round(chuyen.OBJ_N(dai.Value) * chuyen.OBJ_N(rong.Value) * chuyen.OBJ_N(cao.Value) / (6000)
                    , 1) * chuyen.OBJ_N(sokien.Value);
                // The larger value wins: an actual weight of 70 against 60 keeps 70, and 50
                // against 60 gives 60; any exception leaves kluong_qd unchanged.
                if (chuyen.OBJ_N(kluong.Value) > sqd)
                { kluong_qd.Value = kluong.Value; }
                else
                {
                    kluong_qd.Value = sqd;
                }
            }
            catch { }
        }
        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ngay_adung_Leave(object sender, EventArgs e)
        {
        }
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
        private void gr_header_ClickCell(object sender, ClickCellEventArgs e)
        {
            this.loadheader();

        }
        /// <summary>
        /// Loads the detail lines of the header row under the cursor; a negative index from
        /// grid2.Fi_TIM_ROW means no row is selected.
        /// </summary>
        private void loadheader()
        {
            int i_row = grid2.Fi_TIM_ROW(gr_header);
            if (i_row < 0) return;

            string so_id;
            so_id = gr_header.Rows[i_row].Cells["so_id_ctu"].Value.ToString();
            try
            {
               DataTable dt= dbsql.Fdt_LKE(new object[] { so_id }, "VTAI_BKE_XEM_ID");
   
                // Adds a column for the grid: rows whose dthu is not "0" get "OK", and blank pp_lx
                // or tong_lx become "0" so those cells always hold a number.
                dt.Columns.Add("trang_thai");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["dthu"].ToString() != "0") { dt.Rows[i]["trang_thai"] = "OK"; }
                    if (dt.Rows[i]["pp_lx"].ToString() == "") { dt.Rows[i]["pp_lx"] = "0"; }
                    if (dt.Rows[i]["tong_lx"].ToString() == "") { dt.Rows[i]["tong_lx"] = "0"; }
                }
                bang.bang_ultra(ref ultraDataSource1, dt);
                // After binding, rows in gr_lke whose ma_tke is "3" are painted cyan, using the
                // same index for Rows and DisplayLayout.Rows.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["ma_tke"].Value.ToString() == "3") { gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan; }

                }
            }
            catch (Exception em)
            {
                MessageBox.Show(em.Message);
            }

        }
        /// <summary>
        /// Copies the selected gr_lke row into the edit fields, then runs three more queries keyed
        /// by that row's so_id.
        /// </summary>
        private void CHUYEN_HANG()
        {
            // Raised to 1 while the fields are filled and set back to 0 at the end of the method.
            b_chuyen_hang = 1;
            b_boc_xep = 0;
            b_quay_xe = 0;
            b_cuoc_rot = 0;
            b_boc_xep_tp = 0;
            b_quay_xe_tp = 0;
            b_cuoc_rot_tp = 0;
            // Charges and check boxes are cleared first, so a row without those values does not
            // keep the previous row's values.
            cuoc_rot.Value = 0; cuoc_bx.Value = 0; cuoc_qxe.Value = 0; cuoc_tkhay.Value = 0;
            quay_xe.Checked = false; boc_xep.Checked = false; thu_khay.Checked = false; khong_tai.Checked = false;
            cuoc_rot_tp.Value = 0; cuoc_bx_tp.Value = 0; cuoc_qxe_tp.Value = 0; cuoc_tkhay_tp.Value = 0;
            int i_row = grid2.Fi_TIM_ROW(gr_lke);
            if (i_row >= 0)
            {
            ma_kh.Text = gr_lke.Rows[i_row].Cells["ma_kh"].Value.ToString();
            txtmakh.Text = gr_lke.Rows[i_row].Cells["ma_kh"].Value.ToString();
            ktra_kh();
            so_hieu.Text = gr_lke.Rows[i_row].Cells["so_hieu"].Value.ToString();
            kh_gui.Value = gr_lke.Rows[i_row].Cells["kh_gui"].Value.ToString();
            dthoai_gui.Text = gr_lke.Rows[i_row].Cells["dt_gui"].Value.ToString();
            ddl_noiphat.Value = gr_lke.Rows[i_row].Cells["tinh"].Value.ToString(); 
            kh_nhan.Text = gr_lke.Rows[i_row].Cells["nnhan_nhan"].Value.ToString();
            dt_nhan.Text = gr_lke.Rows[i_row].Cells["dthoai_nhan"].Value.ToString(); 
            nha_thau.Text = gr_lke.Rows[i_row].Cells["dthoai_nhan"].Value.ToString(); 
            dr_hang.SelectedValue = gr_lke.Rows[i_row].Cells["loai_bp"].Value.ToString();
            // Columns read inside try blocks may be missing or hold bad data; when a read fails,
            // that field keeps the value it was reset to or its earlier value.
            try
            {
                sokien.Value = gr_lke.Rows[i_row].Cells["so_kien"].Value.ToString();
            }
            catch
            {
            }
            try
            {
                dr_kenh.SelectedValue = gr_lke.Rows[i_row].Cells["kenh"].Value.ToString();
            }
            catch
            {

            }
            try
            {
                cuoc_bx.Value = gr_lke.Rows[i_row].Cells["cuoc_bx"].Value.ToString();
                // A loading charge above zero ticks boc_xep, and so does a boc_xep column equal to
                // "C" further down.
                float i_px = float.Parse(gr_lke.Rows[i_row].Cells["cuoc_bx"].Value.ToString());
                if (i_px > 0) { boc_xep.Checked = true; }
            }
            catch
            {

            }
            try
            {
                pho_cam.Value = gr_lke.Rows[i_row].Cells["pho_cam"].Value.ToString();
            }
            catch
            {

            }
            kluong.Value = gr_lke.Rows[i_row].Cells["kluong"].Value.ToString();
           
            dia_chi.Text = gr_lke.Rows[i_row].Cells["dchi_gui"].Value.ToString();
            dc_nhan.Text = gr_lke.Rows[i_row].Cells["dchi_nhan"].Value.ToString();
            trong_tai.Value = gr_lke.Rows[i_row].Cells["trong_tai"].Value.ToString();
            soid.Text = gr_lke.Rows[i_row].Cells["so_id"].Value.ToString();
            try
            {
                dr_giaonhan.SelectedValue = gr_lke.Rows[i_row].Cells["giao_nhan"].Value.ToString();
            }
            catch { }
            tien_tt.Value = chuyen.OBJ_I(gr_lke.Rows[i_row].Cells["tien_tt"].Value);
            giamgia.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["giamgia"].Value.ToString(), 1);
            dai.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["dai"].Value.ToString(),1);
            rong.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["rong"].Value.ToString(), 1);
            cao.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["cao"].Value.ToString(), 1);
            kluong_qd.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["kluong_qd"].Value.ToString(), 1);
            nd.Text = gr_lke.Rows[i_row].Cells["nd"].Value.ToString();
            gio.Value = gr_lke.Rows[i_row].Cells["gio"].Value.ToString();
            ma_dtac.Text= gr_lke.Rows[i_row].Cells["bang_cuoc"].Value.ToString();
            dvu_db.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["dvu_db"].Value.ToString(),1);
            dthu.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["dthu"].Value.ToString(), 1);
            cuoc_chinh.Value = chuyen.CH_CSO(gr_lke.Rows[i_row].Cells["cuoc_chinh"].Value.ToString(), 1);
            ngay_adung.Text = gr_lke.Rows[i_row].Cells["ngay_adung"].Value.ToString();
            txtsokien.Value = gr_lke.Rows[i_row].Cells["so_kien"].Value.ToString();
            // trongtai, when present, overrides the trong_tai value set from the earlier column;
            // if it cannot be read, the field becomes "0".
            try
            {
                trong_tai.Value = gr_lke.Rows[i_row].Cells["trongtai"].Value.ToString();
            }
            catch
            {
                trong_tai.Value = "0";
            }
            bien_xe.Value = gr_lke.Rows[i_row].Cells["dt_gui"].Value.ToString();
            xe_chi_tiet();
            // ma_tke "2" is shown as "Điều phối" and anything else as "Đối soát"; btn_huy_Click
            // reads this text back.
            if(gr_lke.Rows[i_row].Cells["ma_tke"].Value.ToString()=="2") trang_thai.Text = "Điều phối"; else trang_thai.Text = "Đối soát";
            // Maps p_t to the list position: G→0, P→1, T→2, N→3; any other code leaves pthuc where
            // it was.
            if (gr_lke.Rows[i_row].Cells["p_t"].Value.ToString() == "T") pthuc.SelectedIndex = 2; else if (gr_lke.Rows[i_row].Cells["p_t"].Value.ToString() == "P") pthuc.SelectedIndex = 1; else if (gr_lke.Rows[i_row].Cells["p_t"].Value.ToString() == "G") pthuc.SelectedIndex = 0; else if (gr_lke.Rows[i_row].Cells["p_t"].Value.ToString() == "N") pthuc.SelectedIndex = 3;
            so_luong.Value = gr_lke.Rows[i_row].Cells["so_luong"].Value.ToString();
            try
            {
                cuoc_lx.Value = gr_lke.Rows[i_row].Cells["cuoc_lx"].Value.ToString();
            }
            catch { }
            try
            {
                tong_psinh.Value = gr_lke.Rows[i_row].Cells["phi_xdau"].Value.ToString();
                xang_dau.Value = gr_lke.Rows[i_row].Cells["phi_xdau"].Value.ToString();
            }
            catch { }
            try
            {
                km_psinh.Value = gr_lke.Rows[i_row].Cells["km_psinh"].Value.ToString();
            }
            catch { }
            try
            {
                he_so.Value = gr_lke.Rows[i_row].Cells["he_so"].Value.ToString();
            }
            catch { }
            try { dongia.Value = gr_lke.Rows[i_row].Cells["don_gia"].Value.ToString(); }
            catch { }
            try
            {
                pp_lx.Value = gr_lke.Rows[i_row].Cells["pp_lx"].Value.ToString();
            }
            catch { }
            try
            {
                tong_lx.Value = gr_lke.Rows[i_row].Cells["tong_lx"].Value.ToString();
            }
            catch { }
            kem_nguoi.Value = gr_lke.Rows[i_row].Cells["kem_nguoi"].Value.ToString();
            ky_thue.Value = gr_lke.Rows[i_row].Cells["ky_thue"].Value.ToString();
            // Only "1" ticks ngay_nghi, and blank rest or regular hours leave those fields as they
            // were.
            ngay_nghi.Checked = false; if (gr_lke.Rows[i_row].Cells["ngay_nghi"].Value.ToString() == "1") { ngay_nghi.Checked = true; }
            if (gr_lke.Rows[i_row].Cells["gio_nghi"].Value.ToString()!="") { gio_nghi.Value = gr_lke.Rows[i_row].Cells["gio_nghi"].Value.ToString(); }

            if (gr_lke.Rows[i_row].Cells["gio_thuong"].Value.ToString() != "") { gio_thuong.Value = gr_lke.Rows[i_row].Cells["gio_thuong"].Value.ToString(); }
          
            if (gr_lke.Rows[i_row].Cells["boc_xep"].Value.ToString() == "C") { boc_xep.Checked = true; }
            if (gr_lke.Rows[i_row].Cells["thu_khay"].Value.ToString() == "C") { thu_khay.Checked = true; }
            if (gr_lke.Rows[i_row].Cells["quay_xe"].Value.ToString() == "C") { quay_xe.Checked = true; }
            if (gr_lke.Rows[i_row].Cells["khong_tai"].Value.ToString() == "C") { khong_tai.Checked = true; }
            try
            {
                // Drop points for the shipment go into ultraDataSource2, and their count is shown
                // in lbl_so_rot.
                DataTable dt = dbsql.Fdt_LKE(new object[] { soid.Text }, "VTAI_BKE_DIEM_NHAN_XEM_ID");
                bang.bang_ultra(ref ultraDataSource2, dt);
                lbl_so_rot.Text = dt.Rows.Count.ToString();
                // Takes the province of the last drop point; with no drop points, Rows[-1] throws,
                // so the catch clears both grids and sets the count to "0" before the product
                // lines are loaded.
                string tinh = dt.Rows[dt.Rows.Count-1]["tinh"].ToString();
                int row = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", tinh);
                DataTable dt1 = dbsql.Fdt_LKE(new object[] { soid.Text }, "VTAI_BKE_SAN_PHAM_CTIET_XEM_ID");
                bang.bang_ultra(ref ultraDataSource5, dt1);
                try
                {
                    P_TINH_TEN_MA(tinh);
                }
                catch { }
            }
            catch
            {
               
                ultraDataSource2.Rows.Clear();
                ultraDataSource5.Rows.Clear();
                lbl_so_rot.Text = "0";

            }
            try
            {
                // Extra-charge rows are matched by ma_dv; if a code appears more than once, the
                // last row wins.
                DataTable dt = dbsql.Fdt_LKE(new object[] { soid.Text }, "VTAI_KGIA_LKE");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        if (dt.Rows[i]["ma_dv"].ToString() == "DIEMROT")
                        { cuoc_rot.Value = dt.Rows[i]["cuoc"].ToString(); }
                    }
                    catch
                    { }
                    try
                    {
                        if (dt.Rows[i]["ma_dv"].ToString() == "THUKHAY")
                        { cuoc_tkhay.Value = dt.Rows[i]["cuoc"].ToString(); }
                    }
                    catch
                    { }
                    try
                    {
                        if (dt.Rows[i]["ma_dv"].ToString() == "QUAYXE")
                        { cuoc_qxe.Value = dt.Rows[i]["cuoc"].ToString(); }
                    }
                    catch
                    { }

                }
            }
            catch
            { }

            bill_tong.Text = gr_lke.Rows[i_row].Cells["ten_ctu"].Value.ToString();
            // The lookup uses ma_kh in upper case; its result decides the CUOCCHUNG check at the
            // end.
            string table = lenh.FHOI_THAMSO("bang_cuoc", ma_kh.Text.ToUpper());
            // For customer MAP with ky_thue at index 4, the Sunday choice is restored from the row
            // and its controls are shown.
            if (ma_kh.Text.ToUpper() == "MAP")
            {
                if (ky_thue.SelectedIndex == 4)
                {
                    chu_nhat.SelectedIndex = int.Parse(gr_lke.Rows[i_row].Cells["chu_nhat"].Value.ToString());
                    chu_nhat.Visible = true; txt_cn.Visible = true;
                }
            }
            // These values are parsed with int.Parse and no try block, so any value in these
            // columns that is not an integer ends the method with an exception.
            phi_khac.Value = int.Parse(gr_lke.Rows[i_row].Cells["phi_khac"].Value.ToString());
            bill_dtac.Text= gr_lke.Rows[i_row].Cells["bill_dtac"].Value.ToString();
            cuoc_rot_tp.Value= int.Parse(gr_lke.Rows[i_row].Cells["diem_rot_tp"].Value.ToString());
            cuoc_bx_tp.Value = int.Parse(gr_lke.Rows[i_row].Cells["boc_xep_tp"].Value.ToString());
            cuoc_qxe_tp.Value = int.Parse(gr_lke.Rows[i_row].Cells["quay_xe_tp"].Value.ToString());
            xang_dau_tp.Value = int.Parse(gr_lke.Rows[i_row].Cells["km_tp"].Value.ToString());
            pho_cam_tp.Value = int.Parse(gr_lke.Rows[i_row].Cells["pho_cam_tp"].Value.ToString());
            phi_khac_tp.Value = int.Parse(gr_lke.Rows[i_row].Cells["phi_khac_tp"].Value.ToString());
            tien_tt_tp.Value = int.Parse(gr_lke.Rows[i_row].Cells["tong_lx"].Value.ToString());
           // When lenh.FQL_HOI_Q returns "C", the check panel is hidden; otherwise it is shown
           // once the shipment has nonzero revenue.
           if(lenh.FQL_HOI_Q("CPN", "NTN", "N") == "C") { p_ktra.Visible = false; }
          else
            {
                if (dthu.Value.ToString() != "0") { p_ktra.Visible = true; label45.Visible = true; }
            }
           
            // Hides a panel that may still be visible from an earlier row when the rate table is
            // not CUOCCHUNG and dthu is "0".
            if (table != "CUOCCHUNG"&dthu.Value.ToString() == "0") { p_ktra.Visible = false;}
        }
           
            b_chuyen_hang = 0;
        }
        /// <summary>
        /// Loads the row the same way as a cell click, through CHUYEN_HANG.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {

            CHUYEN_HANG();
        }

        private void kluong_KeyDown(object sender, KeyEventArgs e)
        {
            // A blank or single-space customer code is filled from txtmakh before the weight is
            // handled.
            if (ma_kh.Value.ToString() == ""|ma_kh.Value.ToString()==" ") { ma_kh.Value = txtmakh.Text; }
           
            if (e.KeyCode == Keys.F1)
            {
            }
            if (e.KeyCode == Keys.Return)
            {
                System.Data.DataTable dt = se.b_dt_sk;
                // Enter with a weight of "0" fills the weight with the value bang.Fn_TIM_TONG
                // returns for the kluong column of se.b_dt_sk.
                if (kluong.Value.ToString()=="0") { kluong.Value = bang.Fn_TIM_TONG(dt, "kluong"); }
                if (kluong.Value.ToString() != "0")
                {
                    // The billable weight is worked out only for a nonzero weight, and control
                    // then passes to gr_nhap with diem_rot; a zero total shows the error message
                    // instead.
                    TINH_KLUONG_QD();

                    gr_nhap(diem_rot);
                }
                else MessageBox.Show("loi:Nhập khối lượng hàng:loi");
            }
        }
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a non-empty customer code calls ma_kh_lhe, and an empty code does
            // nothing.
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text!="")
                    { ma_kh_lhe(); }
            }
        }

    }
}
