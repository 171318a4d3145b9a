/*
 * Event handlers for a single-shipment courier bill entry form. Leaving the tracking-number box
 * calls Get_Data_by_sohieu, which either fills every control from the stored bill or resets them
 * for a new one. It also rebinds the destination, district and ward lists to match the currency
 * and the address-scheme checkbox. Leave and toggle handlers reload these lists in the same order
 * (province, then district, then ward) and call cuoc_chinh1 whenever the weight is not "0". The
 * picture box is panned by dragging inside panel1, using the Dragging, xPos and yPos state shared
 * by the three mouse handlers.
 */
#pragma warning disable CA2200 // Rethrow to preserve stack details
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using System.Net.Http;
using Newtonsoft.Json;
using Infragistics.Win;
using static Cthuvien.so;
using static Cthuvien.kieu;
using static Cthuvien.se;
using static Cthuvien.chuyen;
using static Cthuvien.dbsql;
namespace QuameFen
{
    public partial class frm_bill_le_huyen_xa : Cthuvien.fnhap
    {
        /// <summary>
        /// Enter on the district list skips the ward list and goes to the recipient address.
        /// Setting Handled stops the control from also processing the Enter character.
        /// </summary>
        private void drhuyenxa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                dc_nhan.Focus();
            }
        }

        /// <summary>
        /// The recipient name leads to the destination list, whose Leave handler then loads the
        /// districts, wards and charge.
        /// </summary>
        private void kh_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                ddl_noiphat.Focus();
            }
        }



        private void dc_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                dr_hang.Focus();

            }
        }

        private void dt_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                kh_nhan.Focus();
            }
        }

        /// <summary>
        /// Enter only moves focus to ma_kh. The bill itself is loaded because so_hieu loses focus,
        /// which runs so_hieu_Leave.
        /// </summary>
        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                ma_kh.Focus();
            }
        }
        /// <summary>
        /// An empty tracking number does nothing. Otherwise the first table returned for
        /// CPN_BP_KL_XEM decides the path: a row fills the form from row 0, and no rows resets the
        /// form for a new bill. Every fill step sits in one try with an empty catch. If any step
        /// throws, such as a missing column, the remaining controls are left as they were and no
        /// error is shown.
        /// </summary>
        private void Get_Data_by_sohieu()
        {
            var so_hieu2 = so_hieu.Text;
            if (so_hieu2 != "")
            {
                var dt = new DataTable();
                var para = new object[] { so_hieu2 };
                // The tracking number is passed as the only parameter, together with the name
                // CPN_BP_KL_XEM.
                DataSet ds = dbsql.Fds_LKE(para, "CPN_BP_KL_XEM");
                dt = ds.Tables[0].Copy();

                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        var imgurl = dt.Rows[0]["imageurl"].ToString();

                        if (imgurl != "")
                        {
                            // A stored URL shorter than 50 characters is replaced by the fallback
                            // image. A 30-character value, for example, ends up showing the
                            // fallback.
                            if (imgurl.Length < 50)
                            {
                                imgurl = "http://cdn.example/assets/img/no_image.jpg";
                            }
                            se_nsd dkt = new se_nsd();
                            // For units "141" and "148", every occurrence of "2019" in the URL
                            // becomes "2018" before it is loaded.
                            if (dkt.ma_dvi == "141" || dkt.ma_dvi == "148")
                            {
                                ptbimage.ImageLocation = imgurl.Replace("2019", "2018");
                            }
                            else
                            {
                                ptbimage.ImageLocation = imgurl;
                            }
                            // The box is sized 10 px smaller than the panel in each direction; a
                            // 400x300 panel gives 390x290. ptbimage_MouseMove uses these sizes to
                            // clamp dragging.
                            ptbimage.Width = panel1.Width - 10;
                            ptbimage.Height = panel1.Height - 10;

                        }
                        else
                        {
                            ptbimage.ImageLocation = "http://cdn.example/assets/img/no_image.jpg";
                        }
                        ptbimage.Visible = true;
                        ma_kh.Value = dt.Rows[0]["ma_kh"].ToString();
                        so_hieu.Text = dt.Rows[0]["so_hieu"].ToString();
                        kh_gui.Text = dt.Rows[0]["kh_gui"].ToString();
                        dthoai_gui.Text = dt.Rows[0]["dt_gui"].ToString();
                        bill_dtac.Text = dt.Rows[0]["bill_dtac"].ToString();
                        ngay_adung.Text = dt.Rows[0]["ngay_adung"].ToString();
                        // This value is set against whichever list is bound now. The branch below
                        // rebinds the list for the currency and scheme, then assigns the value
                        // again.
                        ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();

                        kh_nhan.Text = dt.Rows[0]["nnhan_nhan"].ToString();
                        dt_nhan.Text = dt.Rows[0]["dthoai_nhan"].ToString();

                        var tphang = dt.Rows[0]["loai_bp"].ToString();
                        // A bill with no goods type selects "0".
                        if (tphang != "")
                        {
                            dr_hang.SelectedValue = tphang;
                        }
                        else
                        {
                            dr_hang.SelectedValue = "0";
                        }
                        sokien.Value = dt.Rows[0]["so_kien"].ToString();
                        txtkgia.Value = dt.Rows[0]["khai_gia"].ToString();
                        kluong.Value = dt.Rows[0]["kluong"].ToString();

                        dc_gui.Text = dt.Rows[0]["dchi_gui"].ToString();
                        dc_nhan.Text = dt.Rows[0]["dchi_nhan"].ToString();
                        dvu.Text = dt.Rows[0]["dvu"].ToString();
                        ma_nt.Value = dt.Rows[0]["ma_nt"].ToString();
                        var mesto = ma_nt.Text;
                        // Defaults to the old scheme. The try covers rows without a dchi_moi
                        // column, because the DataRow indexer throws on an unknown column name.
                        String loaidm = "0";
                        try
                        {
                            loaidm = dt.Rows[0]["dchi_moi"].ToString();
                        }
                        catch { }
                        // VND bills pick from provinces (new or old list) keyed by ma_tinh or by
                        // Get_Tinh_moi's key. Any other currency picks from countries keyed by
                        // "ma", using the noi_den column instead of tinh.
                        if (mesto == "VND")
                        {
                            if (loaidm == "1")
                            {
                                chk_dchi_moi.Checked = true;
                                Get_Tinh_moi(); 
                                    ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();
                               
                            }
                            else
                            {
                                chk_dchi_moi.Checked = false;
                                var dst = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                                ddl_noiphat.DataSource = dst;
                                ddl_noiphat.DisplayMember = "ten";
                                ddl_noiphat.ValueMember = "ma_tinh";
                                ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();
                              
                            }
                        }
                        else
                        {
                            var dst = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                            ddl_noiphat.DataSource = dst;
                            ddl_noiphat.DisplayMember = "ten";
                            ddl_noiphat.ValueMember = "ma";
                            ddl_noiphat.Value = dt.Rows[0]["noi_den"].ToString();
                        }
                        try
                        {
                            // The new scheme has no district level, so that list and its label are
                            // hidden. The old scheme reloads districts for the selected province
                            // before restoring huyen. This has its own try, so a failure here
                            // still lets the ward step run.
                            if (loaidm == "1")
                            {
                                label5.Visible = false;
                                drhuyenxa.Visible = false;
                            }
                            else
                            {
                                label5.Visible = true;
                                drhuyenxa.Visible = true;
                                Get_quanhuyen();
                                drhuyenxa.Value = dt.Rows[0]["huyen"].ToString();
                            }
                        }
                        catch
                        {

                        }
                        // Wards come from the list matching the scheme. The district must already
                        // be set for the old-scheme load, which is why this step comes after the
                        // district block.
                        try
                        {
                            if (loaidm == "1")
                            {
                                Get_xaphuong_moi();
                                drxa_calralix.Value = dt.Rows[0]["ma_xa"].ToString();
                            }
                            else
                            {
                                Get_xaphuong();
                                drxa_calralix.Value = dt.Rows[0]["ma_xa"].ToString();
                            }


                        }
                        catch
                        {

                        }
                        soid.Text = dt.Rows[0]["so_id"].ToString();
                        dr_phongban.Value = dt.Rows[0]["phong"].ToString();
                        drhuyenxa.Value = dt.Rows[0]["huyen"].ToString();
                        cuoc_dvu.Value = dt.Rows[0]["cuoc_bs"].ToString();
                        ppnl.Value = dt.Rows[0]["p_phi"].ToString();
                        vat.Value = dt.Rows[0]["vat"].ToString();
                        gio_nhan.Text = dt.Rows[0]["gio"].ToString();
                        dthu.Value = OBJ_I(dt.Rows[0]["dthu"].ToString());
                        dai.Value = CH_CSO(dt.Rows[0]["dai"].ToString(), 1);
                        rong.Value = CH_CSO(dt.Rows[0]["rong"].ToString(), 1);
                        cao.Value = CH_CSO(dt.Rows[0]["cao"].ToString(), 1);
                        kluong_qd.Value = CH_CSO(dt.Rows[0]["kluong_qd"].ToString(), 1);
                        nd.Text = dt.Rows[0]["nd"].ToString();
                        nv_gn.Text = dt.Rows[0]["nv_gn"].ToString();
                        cod.Value = OBJ_I(dt.Rows[0]["dvu_db"].ToString());
                        tong_cuoc.Value = CH_CSO(dt.Rows[0]["tien_tt"].ToString(), 1);
                        cuoc_chinh.Value = CH_CSO(dt.Rows[0]["cuoc_chinh"].ToString(), 1);
                        // Only ma_tke "3" shows "Treo"; every other value shows "Hoàn thành".
                        if (dt.Rows[0]["ma_tke"].ToString() == "3")
                            trang_thai.Text = "Treo";
                        else
                            trang_thai.Text = "Hoàn thành";
                        // p_t values "T", "P" and "C" select items 0, 1 and 2. Any other value
                        // leaves the selection from the previous bill unchanged.
                        if (dt.Rows[0]["p_t"].ToString() == "T")
                            pthuc.SelectedIndex = 0;
                        else if (dt.Rows[0]["p_t"].ToString() == "P")
                            pthuc.SelectedIndex = 1;
                        else if (dt.Rows[0]["p_t"].ToString() == "C")
                            pthuc.SelectedIndex = 2;
                    }
                    catch
                    {

                    }
                }
                else
                {

                    // No stored bill: the form is reset for a new entry. It gets one piece, zero
                    // weight, charges and sizes, the current user as nv_gn, and the current time.
                    soid.Text = "0";
                    kh_gui.Text = "";
                    dthoai_gui.Text = "";
                    kh_nhan.Text = "";
                    dt_nhan.Text = "";
                    sokien.Value = "1";
                    kluong.Value = "0";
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
                    se_nsd dkt = Fse_KTRA();
                    nv_gn.Text = dkt.nsd;
                    tong_cuoc.Value = "0";
                    ppnl.Value = "0";
                    cod.Value = "0";
                    label17.Text = "Dịch vụ"; //gia tri goc
                    // "hh" is the 12-hour clock, so 14:05 is written as "02:05".
                    var v = String.Format("{0:hh:mm}", DateTime.Now);
                    gio_nhan.Text = v;
                    // Both lists are reloaded before "0" and "1" are selected, so the selections
                    // apply to the fresh data.
                    Get_LoaiHang();
                    Get_Dichvu();
                      dr_dichvu.Value = "0"; ;

                    dr_hang.SelectedValue = "1";
                    txtfileupload.Text = "";
                    ma_nt.Value = "VND";
                }
            }
        }
        private void dr_hang_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                dvu.Focus();
            }
        }

        private void dr_dichvu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                gio_nhan.Focus();

            }
        }

        private void gio_nhan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                kluong.Focus();
            }
        }

        private void kluong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                sokien.Focus();
            }
        }

        private void sokien_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                cod.Focus();
            }
        }

        private void nv_gn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                dai.Focus();
            }
        }

        private void dai_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                rong.Focus();
            }
        }

        private void rong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                cao.Focus();
            }
        }

        private void cao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                kluong_qd.Focus();
            }
        }

        private void kluong_qd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                nd.Focus();
            }
        }

        private void dvu_db_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                txtkgia.Focus();
            }
        }

        private void nd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                pthuc.Focus();
            }
        }

        private void pthuc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                btn_luu.Focus();
            }
        }

        /// <summary>
        /// The chosen file is shown at once. Its path is kept in txtfileupload, which the new-bill
        /// reset clears.
        /// </summary>
        private void btnchonanh_Click(object sender, EventArgs e)
        {
            OpenFileDialog opfd = new OpenFileDialog();
            opfd.Filter = "Image Files (*.jpg;*.jpeg;.*.gif;)|*.jpg;*.jpeg;.*.gif";
            if (opfd.ShowDialog() == DialogResult.OK)
            {
                ptbimage.Image = new Bitmap(opfd.FileName);
                txtfileupload.Text = opfd.FileName;
            }
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            Get_Data_by_sohieu();
        }

        /// <summary>
        /// Enter on the date loads the partners, then the grid data, and moves to the partner code.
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
        /// Gets the grid's table and the current row index, then opens the row's so_id through
        /// CHUYEN_HANG. A so_id of "0" or empty is ignored, and any exception while reading the row
        /// is swallowed.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                var so_id = "";

                var dt = grid2.Fdt_GRID_BANG(gr_lke);
                var vt = grid2.Fi_TIM_ROW(gr_lke);
                so_id = dt.Rows[vt]["so_id"].ToString();
                if ((so_id != "0") && (so_id != ""))
                {
                    CHUYEN_HANG(so_id);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on every keystroke, so Get_Data is repeated while a code is typed.
        /// </summary>
        private void ma_dtac_KeyPress(object sender, KeyPressEventArgs e)
        {
            Get_Data();
        }

        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            Get_Data();
        }

        /// <summary>
        /// The charge is taken from the text in dvu, not from dr_dichvu's own value.
        /// </summary>
        private void dr_dichvu_ValueChanged(object sender, EventArgs e)
        {
            var dvu2 = dvu.Text;

            Get_cuoc_dvu(dvu2);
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
        /// KeyDown runs before KeyPress. Enter first recalculates the service charge for dvu's
        /// text, then moves to the weight.
        /// </summary>
        private void dvu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var dvu2 = dvu.Text;

                Get_cuoc_dvu(dvu2);

                kluong.Focus();
            }
        }
        /// <summary>
        /// A blank phone number skips the customer lookup. Errors from Get_thongtin_kh are
        /// swallowed, so leaving the field never fails.
        /// </summary>
        private void dt_nhan_Leave(object sender, EventArgs e)
        {
            try
            {
                if (dt_nhan.Text.ToString() != "")
                {
                    Get_thongtin_kh();
                }
            }
            catch (Exception)
            {
            }
        }

        private void dvu_Leave(object sender, EventArgs e)
        {
            var dvu2 = dvu.Text;

            Get_cuoc_dvu(dvu2);
        }

        private void dvu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;

                kluong.Focus();
            }
        }
        /// <summary>
        /// Records the grab point in the picture box's own coordinates and starts a drag. MouseMove
        /// uses xPos and yPos until MouseUp clears Dragging.
        /// </summary>
        void ptbimage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Dragging = true;  // Initialize variables
                    xPos = e.X;
                    yPos = e.Y;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
            }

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
        /// Moves the box so the grab point stays under the cursor, clamping left and top between
        /// the max values and 0. With an 800-wide image in a 400-wide panel, maxleft is -400, so a
        /// left of -450 becomes -400 and a left of 20 becomes 0. If the image is narrower than the
        /// panel, maxleft is positive and the last clamp sets left to maxleft.
        /// </summary>
        void ptbimage_MouseMove(object sender, MouseEventArgs e)
        {
            Control c = sender as Control;
            if (Dragging && c != null)
            {
                int maxleft = ptbimage.Size.Width * -1 + panel1.Size.Width;
                int maxtop = ptbimage.Size.Height * -1 + panel1.Size.Height;
                // e.X is relative to the box. Adding c.Left gives the panel position, and
                // subtracting xPos keeps the original grab offset.
                int left = e.X + c.Left - xPos;
                int top = e.Y + c.Top - yPos;
                if (top > 0)
                {
                    top = 0;
                }
                if (left > 0)
                {
                    left = 0;
                }
                if (left < maxleft)
                {
                    left = maxleft;
                }
                if (top < maxtop)
                {
                    top = maxtop;
                }
                c.Top = top;
                c.Left = left;

            }
        }

        void ptbimage_MouseUp(object sender, MouseEventArgs e)
        {
            Dragging = false;
        }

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
        /// Rotate270 turns the bitmap 90° counter-clockwise in place. Assigning it back makes the
        /// box redraw.
        /// </summary>
        private void nut1_Click(object sender, EventArgs e)
        {
            Image picture = ptbimage.Image;
            picture.RotateFlip(RotateFlipType.Rotate270FlipNone);
            ptbimage.Image = picture;
        }

        /// <summary>
        /// Rotate90 turns the bitmap 90° clockwise in place, then the assignment redraws it.
        /// </summary>
        private void nut2_Click(object sender, EventArgs e)
        {
            Image picture = ptbimage.Image;
            picture.RotateFlip(RotateFlipType.Rotate90FlipNone);
            ptbimage.Image = picture;
        }

        /// <summary>
        /// Draws a dotted 4 px border. The right and bottom lines use Width-1 and Height-1 so they
        /// fall inside the client area.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = (Panel)sender;
            float DashWidth = 4.0F;
            Pen p = new Pen(SystemColors.ControlDark, DashWidth);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            e.Graphics.DrawLine(p, 0, 0, 0, panel.Height);
            e.Graphics.DrawLine(p, 0, 0, panel.Width, 0);
            e.Graphics.DrawLine(p, panel.Width - 1, panel.Height - 1, 0, panel.Height - 1);
            e.Graphics.DrawLine(p, panel.Width - 1, panel.Height - 1, panel.Width - 1, 0);
        }

        /// <summary>
        /// A currency change rebinds the destination list to match the new currency.
        /// </summary>
        private void ma_nt_ValueChanged(object sender, EventArgs e)
        {
            Get_Tinh();
        }

        /// <summary>
        /// Unit "130" goes from the recipient address straight to Save; every other unit goes to
        /// the goods type. dc_nhan_KeyPress_1 repeats this choice for the Enter character.
        /// </summary>
        private void dc_nhan_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                se_nsd dkt = Fse_KTRA();
                if (dkt.ma_dvi == "130")
                {
                    btn_luu.Focus();
                }
                else
                {
                    dr_hang.Focus();
                }
            }
        }

        private void dc_nhan_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                se_nsd dkt = Fse_KTRA();
                if (dkt.ma_dvi == "130")
                {
                    btn_luu.Focus();
                }
                else
                {
                    dr_hang.Focus();
                }

            }
        }

        /// <summary>
        /// The ward list follows the chosen district. The charge is only recalculated once a weight
        /// is entered: kluong "0" skips it, while 1.5 triggers cuoc_chinh1.
        /// </summary>
        private void drhuyenxa_Leave(object sender, EventArgs e)
        {
            Get_xaphuong();
            if ((kluong.Value).ToString() != ("0"))
            {
                cuoc_chinh1();
            }
        }

        /// <summary>
        /// The new scheme goes from province straight to wards. The old scheme reloads districts,
        /// then wards. Both then recalculate the charge when the weight is not "0".
        /// </summary>
        private void ddl_noiphat_Leave(object sender, EventArgs e)
        {
            if (chk_dchi_moi.Checked)
            {
                Get_xaphuong_moi();
            }
            else
            {
                Get_quanhuyen();
                Get_xaphuong();
            }
            if ((kluong.Value).ToString() != ("0"))
            {
                cuoc_chinh1();
            }
        }

        /// <summary>
        /// Enter on the ward list goes to the recipient address.
        /// </summary>
        private void drxa_calralix_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dc_nhan.Focus();
            }
        }

        private void drxa_calralix_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                dc_nhan.Focus();
            }
        }

        /// <summary>
        /// Enter on the declared value moves on to the length field.
        /// </summary>
        private void txtkgia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dai.Focus();
            }
        }

        private void txtkgia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                dai.Focus();
            }
        }

        /// <summary>
        /// Prepends "Thu :&lt;amount&gt;; " to the content each time focus leaves with a non-zero
        /// amount. Leaving twice with 50000 gives "Thu :50000; Thu :50000; " before the earlier
        /// text.
        /// </summary>
        private void cod_Leave(object sender, EventArgs e)
        {
            if ((cod.Value).ToString() != ("0"))
            {
                var tt = nd.Text;
                nd.Text = "Thu :" + cod.Value + "; " + tt;
            }
        }

        /// <summary>
        /// A non-zero declared value computes the charge for service code "KG", whatever is typed
        /// in dvu.
        /// </summary>
        private void txtkgia_Leave(object sender, EventArgs e)
        {
            if ((txtkgia.Value).ToString() != ("0"))
            {
                var dvu2 = "KG";
                Get_cuoc_dvu(dvu2);
            }
        }

        /// <summary>
        /// The new scheme hides the district level and binds the new provinces and wards. The old
        /// scheme restores the district list and reloads provinces, Get_Huyenxa, districts and
        /// wards, in that order.
        /// </summary>
        private void chk_dchi_moi_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_dchi_moi.Checked)
            {
                drhuyenxa.Visible = false;
                label5.Visible = false;
                Get_Tinh_moi();
               Get_xaphuong_moi();
            }
            else
            {
                drhuyenxa.Visible = true;
                label5.Visible = true;
                Get_Tinh();
                Get_Huyenxa();
                Get_quanhuyen();
                Get_xaphuong();

            }
        }

        /// <summary>
        /// The checkbox affects the main charge, which is recalculated only when the weight is not
        /// "0".
        /// </summary>
        private void ultraCheckEditor1_CheckedChanged(object sender, EventArgs e)
        {
            if ((kluong.Value).ToString() != ("0"))
            {
                cuoc_chinh1();
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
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
#pragma warning restore CA2200 // Rethrow to preserve stack details
