/*
 * Copies the row picked in the gr_lke grid into the van_tai form's input controls so that a
 * shipment can be shown or edited, and handles a few control events. CHUYEN_HANG fills the fields
 * and runs ktra_kh and xe_chi_tiet. It loads the drop-off points through VTAI_DIEM_NHAN_LKE into
 * ultraDataSource2 and decides whether p_ktra is visible. A grid click runs CHUYEN_HANG, and Enter
 * in kluong recomputes the converted weight before calling gr_nhap on diem_rot. Choosing a service
 * reruns TINH_CUOC, and clicking pt_tt swaps its text between T and P. xe_chi_tiet reports its
 * outcome through b_thoat.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using System.Management;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms.VisualStyles;


namespace transporter.Forms.GD
{
    public partial class van_tai : Cthuvien.fnhap
    {

        private void CHUYEN_HANG()
        {
            // Fi_TIM_ROW gives the chosen row's index; for a value below zero the whole method
            // does nothing and the form keeps its current contents.
            int tt = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (tt >= 0)
            {
                // ma_kh is filled before ktra_kh runs so that the check works on the new customer
                // code rather than the previous one.
                this.ma_kh.Text = gr_lke.Rows[tt].Cells["ma_kh"].Value.ToString(); ;
                this.ktra_kh();
                this.so_hieu.Text = gr_lke.Rows[tt].Cells["so_hieu"].Value.ToString();
                this.kh_gui.Text = gr_lke.Rows[tt].Cells["kh_gui"].Value.ToString();
                this.dthoai_gui.Text = gr_lke.Rows[tt].Cells["dt_gui"].Value.ToString();
                this.ddl_noiphat.Value = gr_lke.Rows[tt].Cells["tinh"].Value.ToString();
                this.kh_nhan.Text = gr_lke.Rows[tt].Cells["nnhan_nhan"].Value.ToString();
                this.dt_nhan.Text = gr_lke.Rows[tt].Cells["dthoai_nhan"].Value.ToString();
                this.nha_thau.Text = gr_lke.Rows[tt].Cells["dthoai_nhan"].Value.ToString();
                this.dr_hang.SelectedValue = gr_lke.Rows[tt].Cells["loai_bp"].Value.ToString();
                this.sokien.Value = gr_lke.Rows[tt].Cells["so_kien"].Value.ToString();
                this.kluong.Value = gr_lke.Rows[tt].Cells["kluong"].Value.ToString();
                this.dia_chi.Text = gr_lke.Rows[tt].Cells["dchi_gui"].Value.ToString();
                this.dc_nhan.Text = gr_lke.Rows[tt].Cells["dchi_nhan"].Value.ToString();
                this.trong_tai.Text = gr_lke.Rows[tt].Cells["dvu"].Value.ToString();
                this.soid.Text = gr_lke.Rows[tt].Cells["so_id"].Value.ToString();
                // If this value cannot be assigned, the exception is swallowed and dr_giaonhan is
                // left as it was; the loading of the other fields goes on.
                try { this.dr_giaonhan.SelectedValue = gr_lke.Rows[tt].Cells["giao_nhan"].Value.ToString(); }
                catch { }
                this.tien_tt.Value = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[tt].Cells["tien_tt"].Value);
                this.giamgia.Value = Cthuvien.chuyen.CH_CSO(gr_lke.Rows[tt].Cells["giamgia"].Value.ToString());
                this.dai.Value = Cthuvien.chuyen.CH_CSO(gr_lke.Rows[tt].Cells["dai"].Value.ToString());
                this.rong.Value = Cthuvien.chuyen.CH_CSO(gr_lke.Rows[tt].Cells["rong"].Value.ToString());
                this.cao.Value = Cthuvien.chuyen.CH_CSO(gr_lke.Rows[tt].Cells["cao"].Value.ToString());
                this.kluong_qd.Value = Cthuvien.chuyen.CH_CSO(gr_lke.Rows[tt].Cells["kluong_qd"].Value.ToString());
                this.nd.Text = gr_lke.Rows[tt].Cells["nd"].Value.ToString();
                this.gio.Value = gr_lke.Rows[tt].Cells["gio"].Value.ToString();
                this.ma_dtac.Text = gr_lke.Rows[tt].Cells["bang_cuoc"].Value.ToString();
                this.dvu_db.Value = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[tt].Cells["dvu_db"].Value);
                this.dthu.Value = Cthuvien.chuyen.CH_CSO(gr_lke.Rows[tt].Cells["dthu"].Value.ToString());
                this.cuoc_chinh.Value = Cthuvien.chuyen.CH_CSO(gr_lke.Rows[tt].Cells["cuoc_chinh"].Value.ToString());
                this.ngay_adung.Text = gr_lke.Rows[tt].Cells["ngay_adung"].Value.ToString();
                // bien_xe must be set before xe_chi_tiet, which reads bien_xe.SelectedRow to fill
                // the driver, contractor, vehicle type and load.
                bien_xe.Value = gr_lke.Rows[tt].Cells["dt_gui"].Value.ToString();
                xe_chi_tiet();
                // A ma_tke of "2" shows the dispatch status; any other value, including an empty
                // one, shows the reconciliation status.
                if (gr_lke.Rows[tt].Cells["ma_tke"].Value.ToString() == "2")
                    this.trang_thai.Text = "Điều phối";
                else
                    this.trang_thai.Text = "Đối soát";
                // p_t maps to a pthuc index: T gives 2, P gives 1, G gives 0; any other value
                // leaves pthuc on its previous selection.
                if (gr_lke.Rows[tt].Cells["p_t"].Value.ToString() == "T") this.pthuc.SelectedIndex = 2;            
                else if (gr_lke.Rows[tt].Cells["p_t"].Value.ToString() == "P") this.pthuc.SelectedIndex = 1;            
                else if (gr_lke.Rows[tt].Cells["p_t"].Value.ToString() == "G") this.pthuc.SelectedIndex = 0;      
                this.so_luong.Value = gr_lke.Rows[tt].Cells["so_luong"].Value.ToString();
                bill_dtac.Text = gr_lke.Rows[tt].Cells["bill_dtac"].Value.ToString();
                try { this.cuoc_lx.Value = gr_lke.Rows[tt].Cells["cuoc_lx"].Value.ToString(); }
                catch { }
                try { this.pp_lx.Value = gr_lke.Rows[tt].Cells["pp_lx"].Value.ToString(); }
                catch { }
                try { this.tong_lx.Value = gr_lke.Rows[tt].Cells["tong_lx"].Value.ToString(); }
                catch { }
                kem_nguoi.Value = gr_lke.Rows[tt].Cells["kem_nguoi"].Value.ToString();
                ky_thue.Value = gr_lke.Rows[tt].Cells["ky_thue"].Value.ToString();
                // Each checkbox is cleared before its test so that a tick from the previously
                // loaded row does not carry over when this row's flag is off.
                ngay_nghi.Checked = false;
                if (gr_lke.Rows[tt].Cells["ngay_nghi"].Value.ToString() == "1")
                {
                    ngay_nghi.Checked = true;
                }
                // An empty gio_nghi or gio_thuong leaves the control on its previous value instead
                // of writing an empty string into it.
                if (gr_lke.Rows[tt].Cells["gio_nghi"].Value.ToString() != "")
                {
                    gio_nghi.Value = gr_lke.Rows[tt].Cells["gio_nghi"].Value.ToString();
                }
                if (gr_lke.Rows[tt].Cells["gio_thuong"].Value.ToString() != "")
                {
                    gio_thuong.Value = gr_lke.Rows[tt].Cells["gio_thuong"].Value.ToString();
                }
                boc_xep.Checked = false;
                // For boc_xep, thu_khay, quay_xe and khong_tai, only the exact value "C" ticks the
                // box.
                if (gr_lke.Rows[tt].Cells["boc_xep"].Value.ToString() == "C")
                {
                    boc_xep.Checked = true;
                }              
                thu_khay.Checked = false;
                if (gr_lke.Rows[tt].Cells["thu_khay"].Value.ToString() == "C")
                {
                    thu_khay.Checked = true;
                }
                quay_xe.Checked = false;
                if (gr_lke.Rows[tt].Cells["quay_xe"].Value.ToString() == "C")
                {
                    quay_xe.Checked = true;
                }
                khong_tai.Checked = false;
                if (gr_lke.Rows[tt].Cells["khong_tai"].Value.ToString() == "C")
                {
                    khong_tai.Checked = true;
                }

                try
                {

                    // The drop-off points for this shipment are fetched by soid and bound to
                    // ultraDataSource2, and their count goes to lbl_so_rot; with three rows the
                    // label reads "3" and the third row's tinh is used.
                    DataTable ct = Cthuvien.dbsql.Fdt_LKE(soid.Text, "VTAI_DIEM_NHAN_LKE");
                    Cthuvien.bang.bang_ultra(ref ultraDataSource2, ct);
                    lbl_so_rot.Text = ct.Rows.Count.ToString();
                    // With an empty result, index Count - 1 is -1 and this throws, so the outer
                    // catch clears ultraDataSource2 and resets the count to "0".
                    string tinh = ct.Rows[ct.Rows.Count - 1]["tinh"].ToString();
                    int ddd = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ten", tinh);
                    try
                    {
                        // Errors from P_TINH_TEN_MA are ignored here, so they do not reach the
                        // outer catch and the loaded points stay bound.
                        this.P_TINH_TEN_MA(tinh);
                    }
                    catch { }
                }
                catch
                {
                    ultraDataSource2.Rows.Clear();
                    lbl_so_rot.Text = "0";
                }
                this.bill_tong.Text = gr_lke.Rows[tt].Cells["ten_ctu"].Value.ToString();
                // qk is the bang_cuoc setting looked up for the upper-cased customer code; it is
                // used only in the last visibility test.
                string qk = Cthuvien.lenh.FHOI_THAMSO("bang_cuoc", ma_kh.Text.ToUpper());
                // When this query returns "C", p_ktra is hidden; otherwise it is shown if dthu is
                // non-zero and left as it was if dthu is "0".
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "N") == "C")
                {
                    p_ktra.Visible = false;
                }
                else
                {
                    if (this.dthu.Value.ToString() != "0") { p_ktra.Visible = true; };
                }
                // A customer whose bang_cuoc is not CUOCCHUNG and whose dthu is "0" always ends
                // with p_ktra hidden; for a CUOCCHUNG customer with dthu "0", p_ktra keeps its
                // earlier visibility.
                if (qk != "CUOCCHUNG" & this.dthu.Value.ToString() == "0") {
                    p_ktra.Visible = false;
                }
            }
        }       
       
        private void gr_lke_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }
   
        private void kluong_KeyDown(object sender, KeyEventArgs e)
        {          
            // Only the Enter key triggers anything here.
            if (e.KeyCode == Keys.Return)
            {
                // A weight of "0" is rejected with a message, and neither the converted weight nor
                // the drop-off grid is touched.
                if (this.kluong.Value.ToString() != "0")
                {
                    // The converted weight is computed before gr_nhap on diem_rot, so the grid
                    // step comes after the weight update.
                    this.TINH_KLUONG_QD();
                    gr_nhap(diem_rot);
                }
                else
                {
                    MessageBox.Show("loi:Nhập khối lượng hàng:loi");
                }
            }
        }      
        /// <summary>
        /// Looks up the upper-cased ma_kh in the cached customer table and copies its address and
        /// name into the form; if the code is not found, or reading the row fails, both fields stay
        /// unchanged.
        /// </summary>
        private void ma_kh_lhe()
        {
            int vt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", this.ma_kh.Text.ToUpper());
            if (vt > -1)
            {
                try
                {                  
                    this.dia_chi.Text = Cthuvien.se.b_dt_ma_kh.Rows[vt]["dchi"].ToString();
                    this.ten_kh.Text = Cthuvien.se.b_dt_ma_kh.Rows[vt]["ten"].ToString();
                }
                catch { }
            }
        }
        /// <summary>
        /// Fills the driver, contractor, vehicle type and load from the row selected in bien_xe,
        /// and sets b_thoat to "K" on success or "C" on failure.
        /// </summary>
        private void xe_chi_tiet()
        {          
            // With an empty plate the method returns at once and b_thoat keeps whatever value it
            // had before.
            if (this.bien_xe.Value.ToString() != "")
            {
                try
                {
                    // b_thoat is set to "K" before any reads, so it stays "K" unless something in
                    // this block throws.
                    this.b_thoat = "K";
                    this.ma_dtac.Value = this.bien_xe.SelectedRow.Cells["lai_xe"].Value.ToString();
                    this.nha_thau.Text = this.bien_xe.SelectedRow.Cells["nha_thau"].Value.ToString();
                    // A kieu of "kho" sets loai_xe to "0", and every other kind sets it to "1".
                    if (this.bien_xe.SelectedRow.Cells["kieu"].Value.ToString() == "kho")
                    {
                        this.loai_xe.Value = "0";
                    }
                    else
                    {
                        this.loai_xe.Value = "1";
                    }
                    // A missing or unreadable trong_tai is skipped quietly, so it does not change
                    // b_thoat to "C".
                    try
                    {
                        this.trong_tai.Text = this.bien_xe.SelectedRow.Cells["trong_tai"].Value.ToString();                        
                    }
                    catch { };
                }
                catch (Exception)
                {
                    // Any earlier failure, such as no row being selected for the entered plate, is
                    // reported as an undeclared plate, and the caller is signalled with b_thoat
                    // "C".
                    MessageBox.Show("Loi:Biển xe " + bien_xe.Value?.ToString() + " chưa khai báo:loi");
                    this.b_thoat = "C";
                }
            }
        }    

        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the service recalculates the charge straight away.
            this.TINH_CUOC();
        }

        private void pt_tt_Click(object sender, EventArgs e)
        {
            // Clicking toggles the text between "T" and "P"; any other text, including empty, is
            // left unchanged.
            string a = this.pt_tt.Text;
            if (a == "T")
                this.pt_tt.Text = "P";
            else if (a == "P")
                this.pt_tt.Text = "T";
        }
    }
}
