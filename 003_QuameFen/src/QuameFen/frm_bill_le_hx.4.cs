/*
 * Loads a shipment record by its code into the entry form, or resets the form to defaults for a
 * new entry when no record matches. Most remaining handlers move focus on Enter through a fixed
 * field order, so the operator can fill the form from the keyboard. Some handlers run lookups and
 * charge calculations when fields lose focus. A preview image sits inside panel1 and can be picked
 * from disk, dragged and rotated; the Dragging, xPos and yPos fields carry the drag state from
 * MouseDown through MouseMove to MouseUp.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Media;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Infragistics.Excel;
namespace QuameFen
{
    public partial class frm_bill_le_hx : Cthuvien.fnhap
    {
        /// <summary>
        /// Called from so_hieu_Leave. A blank or whitespace-only code does nothing. Otherwise the
        /// code is the single parameter to the CPN_BP_KL_XEM procedure, and only row 0 of its first
        /// table is used. The whole fill is inside one try with an empty catch. If any step throws,
        /// for example on a column missing from the result, the remaining fields stay as they were
        /// and the fields set before it keep their new values.
        /// </summary>
        private void Get_Data_by_sohieu()
        {
            string sohieu = so_hieu.Text;
            if (sohieu.Trim() != "")
            {
                object[] _p1 ={ sohieu };
                DataSet ds = dbsql.Fds_LKE(_p1, "CPN_BP_KL_XEM");
                DataTable tmp = ds.Tables[0].Copy();
                if (tmp.Rows.Count>0)
                {
                    try { 
                    String temp_1 = tmp.Rows[0]["imageurl"].ToString();
                    if (temp_1 != "")
                    {
                        // A non-empty image address shorter than 50 characters is treated as
                        // unusable, and the placeholder image is shown instead; for example, a
                        // 30-character value gets the placeholder.
                        if (temp_1.Length < 50)
                        { temp_1 = "http://images.example/assets/img/no_image.jpg"; }
                            // The unit code comes from a fresh se.se_nsd instance. For the two
                            // listed codes every "2019" in the address is replaced with "2018"
                            // before loading; any other code uses the address unchanged.
                            se.se_nsd ds_nsd = new se.se_nsd();
                            if(ds_nsd.ma_dvi=="141"||ds_nsd.ma_dvi=="148")
                            { ptbimage.ImageLocation = temp_1.Replace("2019", "2018"); }
                            else
                            { ptbimage.ImageLocation = temp_1; }
                        
                        // Shrinks the picture box to 10 pixels less than panel1 in each direction,
                        // so a 400x300 panel gives 390x290. ptbimage_MouseMove clamps against
                        // these sizes, so they also decide how far the image can be dragged.
                        ptbimage.Width = panel1.Width-10;
                        ptbimage.Height = panel1.Height-10;
                    }
                    else
                    {
                        ptbimage.ImageLocation = "http://images.example/assets/img/no_image.jpg";
                    } ptbimage.Visible = true;

                    ma_kh.Value = tmp.Rows[0]["ma_kh"].ToString();
                    so_hieu.Text = tmp.Rows[0]["so_hieu"].ToString();
                    kh_gui.Text = tmp.Rows[0]["kh_gui"].ToString();
                    dthoai_gui.Text = tmp.Rows[0]["dt_gui"].ToString();
                    bill_dtac.Text = tmp.Rows[0]["bill_dtac"].ToString();
                    // This value is set before the list is rebound below, and it is set again
                    // after the rebinding.
                    ddl_noiphat.Value= tmp.Rows[0]["tinh"].ToString();
                    kh_nhan.Text = tmp.Rows[0]["nnhan_nhan"].ToString();
                    dt_nhan.Text = tmp.Rows[0]["dthoai_nhan"].ToString();
                    string loai_bp = tmp.Rows[0]["loai_bp"].ToString();
                    // An empty goods type selects "0". The reset branch further down selects "1".
                    if (loai_bp != "") {  dr_hang.SelectedValue = loai_bp; }
                    else { dr_hang.SelectedValue = "0"; }
                    sokien.Value = tmp.Rows[0]["so_kien"].ToString();
                    txtkgia.Value = tmp.Rows[0]["khai_gia"].ToString();
                    kluong.Value = tmp.Rows[0]["kluong"].ToString();
                    dc_gui.Text = tmp.Rows[0]["dchi_gui"].ToString();
                    dc_nhan.Text = tmp.Rows[0]["dchi_nhan"].ToString();
                    dvu.Text = tmp.Rows[0]["dvu"].ToString();
                    soid.Text = tmp.Rows[0]["so_id"].ToString();
                    dr_phongban.Value= tmp.Rows[0]["phong"].ToString();
                    drhuyenxa.Value = tmp.Rows[0]["huyen"].ToString();
                    cuoc_dvu.Value = tmp.Rows[0]["cuoc_bs"].ToString();
                    ppnl.Value = tmp.Rows[0]["p_phi"].ToString();
                    vat.Value = tmp.Rows[0]["vat"].ToString();
                    gio_nhan.Text = tmp.Rows[0]["gio"].ToString();
                    dthu.Value = chuyen.OBJ_I(tmp.Rows[0]["dthu"].ToString());
                    dai.Value = chuyen.CH_CSO(tmp.Rows[0]["dai"].ToString(), 1);
                    rong.Value = chuyen.CH_CSO(tmp.Rows[0]["rong"].ToString(), 1);
                    cao.Value = chuyen.CH_CSO(tmp.Rows[0]["cao"].ToString(), 1);
                    kluong_qd.Value = chuyen.CH_CSO(tmp.Rows[0]["kluong_qd"].ToString(), 1);
                    nd.Text = tmp.Rows[0]["nd"].ToString();
                    nv_gn.Text = tmp.Rows[0]["nv_gn"].ToString();
                    cod.Value = chuyen.OBJ_I(tmp.Rows[0]["dvu_db"].ToString());
                    tong_cuoc.Value = chuyen.CH_CSO(tmp.Rows[0]["tien_tt"].ToString(), 1);
                    cuoc_chinh.Value = chuyen.CH_CSO(tmp.Rows[0]["cuoc_chinh"].ToString(), 1);
                    ngay_adung.Text= tmp.Rows[0]["ngay_adung"].ToString();
                        // Only a status of "3" shows "Treo"; any other value, including empty,
                        // shows "Hoàn thành".
                        if(tmp.Rows[0]["ma_tke"].ToString()=="3")
                        trang_thai.Text = "Treo";
                        else
                        trang_thai.Text = "Hoàn thành";
                    // Maps T, P and C to indices 0, 1 and 2. Any other value leaves the selection
                    // from the previously shown record in place.
                    if (tmp.Rows[0]["p_t"].ToString() == "T")
                        pthuc.SelectedIndex = 0;
                    else if (tmp.Rows[0]["p_t"].ToString() == "P")
                        pthuc.SelectedIndex = 1;
                    else if (tmp.Rows[0]["p_t"].ToString() == "C")
                        pthuc.SelectedIndex = 2;
                    ma_nt.Value = tmp.Rows[0]["ma_nt"].ToString();
                    // The text is read back right after the value is set. "VND" binds the province
                    // list, keyed by ma_tinh, and selects the row's tinh. Any other currency binds
                    // the country list, keyed by ma, and selects noi_den instead.
                    string ghi_chu= ma_nt.Text;
                        if(ghi_chu=="VND")
                    {
                        DataTable dt = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                                ddl_noiphat.DataSource = dt;
                                ddl_noiphat.DisplayMember = "ten";
                                ddl_noiphat.ValueMember = "ma_tinh";
                                ddl_noiphat.Value = tmp.Rows[0]["tinh"].ToString();
                            }
                    else
                    {
                        DataTable dt = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                                ddl_noiphat.DataSource = dt;
                                ddl_noiphat.DisplayMember = "ten";
                                ddl_noiphat.ValueMember = "ma";
                                ddl_noiphat.Value = tmp.Rows[0]["noi_den"].ToString();
                            }
                        // Each of these assignments has its own try, so a failure on the district
                        // or the ward does not skip the other. The district is set a second time
                        // here because the province list has just been rebound.
                        try {
                            drhuyenxa.Value = tmp.Rows[0]["huyen"].ToString();
                            
                        } catch {}
                        try {
                            drxa_calralix.Value = tmp.Rows[0]["ma_xa"].ToString();
                        } catch { } 
                    }
                    catch { }
                    

                }
                else
                {
                    // No record matches, so the form is prepared for a new entry. Ids, weights,
                    // dimensions and charges become "0", the piece count becomes 1, and text
                    // fields are cleared. nv_gn is taken from se.Fse_KTRA(), and the goods-type
                    // and service lists are reloaded before their defaults are selected.
                    this.soid.Text = "0";
                    kh_gui.Text = "";
                    dthoai_gui.Text = "";
                    kh_nhan.Text = "";
                    dt_nhan.Text = "";
                    sokien.Value ="1";
                    kluong.Value ="0";
                    dthu.Value = 0;
                    dc_gui.Text = "";
                    dc_nhan.Text = "";
                    cuoc_chinh.Value = "0";
                    vat.Value = "0";
                    dai.Value = "0";
                    rong.Value = "0";
                    cao.Value = "0";
                    kluong_qd.Value = "0";
                    nd.Text = "";
                    dthu.ReadOnly = false;
                    trang_thai.Text = "Hoàn thành";
                    se.se_nsd kt = se.Fse_KTRA();
                    nv_gn.Text = kt.nsd;
                    tong_cuoc.Value = "0";
                    ppnl.Value = "0";
                    cod.Value = "0";
                    label17.Text = "Dịch vụ";
                    // Uses a 24-hour hour:minute format, so 2:05 PM becomes "14:05".
                    var time = String.Format("{0:HH:mm}", DateTime.Now);
                    gio_nhan.Text = time;
                    Get_LoaiHang();
                    Get_Dichvu();
                    dr_dichvu.Value = "0";
                    dr_hang.SelectedValue = "1";
                    txtfileupload.Text = "";
                    ma_nt.Value = "VND";
                }
            }
        }
        /// <summary>
        /// Enter handlers across this class form these focus chains: dc_nhan → dr_hang → dvu →
        /// kluong → sokien → cod; dr_dichvu → gio_nhan → kluong; dvu_db → txtkgia → dai → rong →
        /// cao → kluong_qd → nd → pthuc → btn_luu; nv_gn → dai; drxa_calralix → dc_nhan. Setting
        /// Handled stops the Enter character from reaching the control's own key processing.
        /// </summary>
        private void dr_hang_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dvu.Focus();
            }
        }

        private void dr_dichvu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                gio_nhan.Focus();
            }
        }

        private void gio_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kluong.Focus();
            }
        }

        private void kluong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                sokien.Focus();
            }
        }

        private void sokien_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                cod.Focus();
            }
        }

        private void nv_gn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dai.Focus();
            }
        }

        private void dai_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                rong.Focus();
            }
        }

        private void rong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                cao.Focus();
            }
        }

        private void cao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kluong_qd.Focus();
            }
        }

        private void kluong_qd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                nd.Focus();
            }
        }

        private void dvu_db_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtkgia.Focus();
            }
        }
        private void nd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                pthuc.Focus();
            }
        }
        private void pthuc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                btn_luu.Focus();
            }
        }
        /// <summary>
        /// Loads the chosen file into a new Bitmap for the preview. Its path goes into
        /// txtfileupload, which the reset branch of Get_Data_by_sohieu clears.
        /// </summary>
        private void btnchonanh_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Image Files (*.jpg;*.jpeg;.*.gif;)|*.jpg;*.jpeg;.*.gif";
            if (open.ShowDialog() == DialogResult.OK)
            {
                ptbimage.Image = new Bitmap(open.FileName);
                txtfileupload.Text = open.FileName;
            }
        }
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            this.Get_Data_by_sohieu();
        }

        /// <summary>
        /// On Enter, get_dtac runs before Get_Data, and then focus moves to ma_dtac.
        /// </summary>
        private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                get_dtac();
                Get_Data();
                ma_dtac.Focus();
            }
        }

        private void ma_dtac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Get_Data();
                Get_Data();
                ma_kh.Focus();
            }
        }

        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            Get_Data();
        }

        /// <summary>
        /// Reads the grid's data table and the index of its current row, then passes that row's
        /// so_id to CHUYEN_HANG. Any exception, such as having no current row, is ignored.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                string so_id = "";
                DataTable tmpgr = grid2.Fdt_GRID_BANG(gr_lke);
                int sl_gr = grid2.Fi_TIM_ROW(gr_lke);
                so_id = tmpgr.Rows[sl_gr]["so_id"].ToString();
                this.CHUYEN_HANG(so_id);
            }
            catch { }
        }

        private void ma_dtac_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.Get_Data();
        }

        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            this.Get_Data();
        }

        /// <summary>
        /// The service charge is computed from dvu's text, not from dr_dichvu's own value.
        /// </summary>
        private void dr_dichvu_ValueChanged(object sender, EventArgs e)
        {
            string dvu_t1 = dvu.Text;
            Get_cuoc_dvu(dvu_t1);
        }

        private void label38_Click(object sender, EventArgs e)
        {

        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On Enter the charge is recomputed and focus moves to kluong. The focus change then
        /// raises dvu_Leave, which computes the charge again from the same text.
        /// </summary>
        private void dvu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string dvu_t2 = dvu.Text;
                Get_cuoc_dvu(dvu_t2);
                kluong.Focus();
            }
           
        }
        

        /// <summary>
        /// The customer lookup runs only when the receiver phone is non-empty, and any exception
        /// from it is ignored.
        /// </summary>
        private void dt_nhan_Leave(object sender, EventArgs e)
        {
            try
            {
                if (dt_nhan.Text.ToString() != "")
                { this.Get_thongtin_kh(); }
            }
            catch { }
        }

        private void dvu_Leave(object sender, EventArgs e)
        {
            string dvu_t3 = dvu.Text;
            Get_cuoc_dvu(dvu_t3);
        }

        private void dvu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                kluong.Focus();
            }
        }

        /// <summary>
        /// A left press starts a drag and stores the grab point in the picture box's own
        /// coordinates. A right press does nothing.
        /// </summary>
        private void ptbimage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    Dragging = true;
                    xPos = e.X;
                    yPos = e.Y;
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            { }
        }

        private void ptbimage_MouseHover(object sender, EventArgs e)
        {
            ptbimage.Focus();
        }

        private void ptbimage_Click(object sender, EventArgs e)
        {
            ptbimage.Focus();
        }

        /// <summary>
        /// e.X is relative to the image, so adding c.Left and subtracting the grab offset gives the
        /// new left edge within the panel. newX is clamped to 0 first and then to iw. For a
        /// 600-wide image in a 400-wide panel, iw is -200 and newX stays between -200 and 0, so no
        /// gap opens at either edge. For a 390-wide image in the same panel, iw is 10, so newX ends
        /// at 10 and the image is pinned to the right edge. The vertical axis works the same way.
        /// </summary>
        private void ptbimage_MouseMove(object sender, MouseEventArgs e)
        {
            Control c = sender as Control;
            if (Dragging && c != null)
            {
                int iw = ptbimage.Size.Width * -1 + panel1.Size.Width;
                int ih = ptbimage.Size.Height * -1 + panel1.Size.Height;
                int newX = e.X + c.Left - xPos;
                int newY = e.Y + c.Top - yPos;
                if (newY > 0)
                { newY = 0; }
                if (newX > 0)
                { newX = 0; }
                if (newX < iw)
                { newX = iw; }
                if (newY < ih)
                { newY = ih; }
                c.Top = newY;
                c.Left = newX;
            }
        }

        /// <summary>
        /// Releasing any button ends the drag; MouseMove moves the image only while Dragging is
        /// true.
        /// </summary>
        private void ptbimage_MouseUp(object sender, MouseEventArgs e)
        {
            Dragging = false;
        }

        /// <summary>
        /// Enter and Leave both reload the partner data before the main data, keeping that order.
        /// Enter also moves focus to ngay_adung.
        /// </summary>
        private void dr_trangthai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                get_dtac();
                Get_Data();
                ngay_adung.Focus();
            }
        }

        private void dr_trangthai_Leave(object sender, EventArgs e)
        {
            get_dtac();
            Get_Data();
        }

        /// <summary>
        /// Rotates the bitmap in place by 270 degrees and assigns it back so the box shows the new
        /// orientation. nut2_Click does the same with 90 degrees. The picture box's size is not
        /// changed.
        /// </summary>
        private void nut1_Click(object sender, EventArgs e)
        {
            Image img = ptbimage.Image;
            img.RotateFlip(RotateFlipType.Rotate270FlipNone);
            ptbimage.Image = img;
        }

        private void nut2_Click(object sender, EventArgs e)
        {
            Image img = ptbimage.Image;
            img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            ptbimage.Image = img;
        }

        /// <summary>
        /// Draws a dotted 4-pixel border on panel1. The right and bottom lines use Width-1 and
        /// Height-1 so they stay inside the client area.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = (Panel)sender;
            float width = 4;
            using (Pen p = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark, width))
            {
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawLine(p, 0, 0, 0, panel.Height);
                e.Graphics.DrawLine(p, 0, 0, panel.Width, 0);
                e.Graphics.DrawLine(p, panel.Width - 1, panel.Height - 1, 0, panel.Height - 1);
                e.Graphics.DrawLine(p, panel.Width - 1, panel.Height - 1, panel.Width - 1, 0);
            }
        }

        /// <summary>
        /// A new currency reloads the destination list through Get_Tinh.
        /// </summary>
        private void ma_nt_ValueChanged(object sender, EventArgs e)
        {
            Get_Tinh();
        }

        /// <summary>
        /// KeyDown and KeyPress both react to Enter and both send focus to dr_hang. Only KeyPress
        /// marks the key as handled.
        /// </summary>
        private void dc_nhan_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dr_hang.Focus();
            }
        }

        private void dc_nhan_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dr_hang.Focus();
            }
        }

        /// <summary>
        /// Leaving the district reloads the ward list. The main charge is recomputed only when the
        /// weight's text is not exactly "0".
        /// </summary>
        private void drhuyenxa_Leave(object sender, EventArgs e)
        {
            Get_xaphuong();
            if (kluong.Value.ToString() != "0")
            {
                this.cuoc_chinh1();
            }
        }

        /// <summary>
        /// Leaving the destination reloads the district list and then the ward list. Under the same
        /// weight test as drhuyenxa_Leave, it also recomputes the main charge.
        /// </summary>
        private void ddl_noiphat_Leave(object sender, EventArgs e)
        {
            Get_quanhuyen();
            Get_xaphuong();
            if (kluong.Value.ToString() != "0")
            {
                this.cuoc_chinh1();
            }
        }

        private void drxa_calralix_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
               dc_nhan.Focus();
            }
        }

        private void drxa_calralix_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dc_nhan.Focus();
            }
        }

        private void txtkgia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dai.Focus();
            }
        }

        private void txtkgia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                dai.Focus();
            }
        }

        /// <summary>
        /// A value other than "0" is prepended to nd as "Thu :&lt;value&gt;; ". Each such leave
        /// adds another prefix, so leaving twice with 50000 gives "Thu :50000; Thu :50000; " before
        /// the earlier text.
        /// </summary>
        private void cod_Leave(object sender, EventArgs e)
        {
            
            if (cod.Value.ToString() != "0")
            {
                string tmp_nd = nd.Text;
                nd.Text = "Thu :" + cod.Value?.ToString()+"; "+ tmp_nd;
            }
        }

        /// <summary>
        /// A declared value other than "0" computes the service charge with the fixed code "KG",
        /// not with dvu's text.
        /// </summary>
        private void txtkgia_Leave(object sender, EventArgs e)
        {
            if (txtkgia.Value.ToString() != "0")
            {
                string dvu_t3 ="KG";
                Get_cuoc_dvu(dvu_t3);
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
