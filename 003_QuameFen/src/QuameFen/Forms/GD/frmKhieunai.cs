/*
 * Runs a complaint screen for shipments. P_LKE fills the list grid from CPN_KNAI_LKE using the
 * date range, status filter, province and customer. Picking a list row, or leaving the bill or
 * partner-bill box, calls a stored procedure and fills the read-only shipment fields, the
 * complaint text boxes, the tracking grid and the supplementary-info grid. Each of these lookups
 * stores the record id in b_so_id, and save and delete both send that id. Save and delete pass the
 * same eleven-value array to CPN_KNAI_NH_MOI, with "N" or "X" as the first value, and then refresh
 * the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Cthuvien;
using Express.tracking;

namespace QuameFen.Forms.GD
{
    /// <summary>
    /// Single form class. All state lives in its controls and the public fields below, so the
    /// handlers talk to each other only through those controls and fields.
    /// </summary>
    public class frmKhieunai : fnhap
    {
        Label label1;
        Label label2;
        Label label3;
        Label label4;
        UltraGrid gr_lke;
        Label label5;
        Label label7;
        Label label8;
        Label label9;
        Label label10;
        ngay ngay_ht;
        ngay ngay_kh;
        TextBox dchi;
        Label label11;
        Label label12;
        Label label13;
        ngay ngay_nhan;
        ma gio_nhan;
        Label label14;
        Label label15;
        Label label16;
        Label label17;

        TextBox nguoi_nhan;
        ngay ngay_kt;
        ngay ngay_d;
        ngay ngay_c;
        TextBox nd_kn;
        Label label6;
        TextBox lydo_ton;
        TextBox nd_tloi;
        TextBox tgian_hen;
        TextBox tgian_tloi;
        Cthuvien.nut btnluu;
        Cthuvien.nut nut1;
        Cthuvien.nut btnxoa;
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        ma kluong;
        Label label19;
        DR_nhapE trang_thai;
        ma ma_tinh;
        DR_nhapW ma_kh;
        ma ma_tp;
        ma bill_dtac;
        nd so_hieu;
        ma ten_bke_di;
        ma tinh;
        DR_nhapE dr_tt;
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        UltraGrid gr_dinhvi;
        TextBox tt_phat;
        ma cod;
        Cthuvien.nut btnchonanh;
        TextBox txtfileupload;
        Panel panel1;
        PictureBox ptbimage;
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        UltraDropDown dr_kieu;
        UltraGrid gr_bstt;
        System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Id of the record currently loaded. It is set by CHUYEN_HANG, so_hieu_Leave and
        /// Bill_dtac_Leave, cleared only when a bill lookup returns no tables, and read by save,
        /// delete and the image upload.
        /// </summary>
        public string b_so_id = "";
        /// <summary>
        /// Column limit passed to next_cell. A column whose index plus one is below this value
        /// sends Enter or Right to the noi_dung cell instead of to a new row.
        /// </summary>
        public int b_so_cot = 5;
        /// <summary>
        /// Set to true on every Enter in the supplementary grid. No code in this form reads it.
        /// </summary>
        public bool b_enter = true;
        Label label18;
        Label label20;
        Label label21;
        Label label22;
        Label label23;
        Label label24;
        TextBox gchu_kh;
        Label label25;
        TextBox gchu_kt;
        Label label26;
        TextBox gchu_phat;
        Label label27;
        Label label28;
        TextBox ten;
        Label label29;
        /// <summary>
        /// Image URL of the loaded record, or empty. The link label's click handler opens this
        /// value, not the URL stored in the link itself.
        /// </summary>
        public string blink_anh = "";
        Label label30;
        Label label31;
        Label label32;
        TextBox txtdt_gui;
        TextBox txtdt_nhan;
        LinkLabel linkLabel1;
        public frmKhieunai()
        {
            InitializeComponent();

            // Hands the list grid to the shared grid2 helper at construction, before Load runs.
            grid2.P_ENTER_TAB(gr_lke);                  
        }

        /// <summary>
        /// Resizes and places the form for the current screen, builds the two-item type list for
        /// the supplementary grid, loads the customer dropdown and runs the first list query. The
        /// list query must come after the customer source is set, because P_LKE reads ma_kh.Text.
        /// </summary>
        private void frmKhieunai_Load(object sender, EventArgs e)
        {
            int sreen_height = Screen.PrimaryScreen.Bounds.Height;
            int h_form = this.Height;

            // Screens at least 1366 wide are scaled in code here. Narrower screens go to
            // form.P_KTHUOC with a 1364 by 603 reference size.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Width factor is screenWidth × 1351 / 1366 / 1364. At 1920 this gives about
                // 1.392, and at exactly 1366 it gives 1351/1364, about 0.990.
                float widthform = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float heightform = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");

                // Scales only horizontally; a height factor of 1 keeps every vertical position and
                // size.
                SizeF tyle = new SizeF(widthform, 1f);
                this.Scale(tyle);
                foreach (Control ctl in this.Controls)
                {
                    // Every top-level control gets Times New Roman at its current point size times
                    // the width factor. For example, 9.75 pt at factor 1.392 becomes about 13.6
                    // pt.
                    ctl.Font = new Font("Times New Roman", ctl.Font.SizeInPoints * widthform);
                    if (ctl is GR_lke)
                    {
                        GR_lke gr_ct = ctl as GR_lke;
                        for (int i = 0; i < gr_ct.DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            // Scales each band-0 column width by the same factor, truncated. For
                            // example, a 70-pixel column at 1.392 gives 97.44, which becomes 97.
                            gr_ct.DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor(gr_ct.DisplayLayout.Bands[0].Columns[i].Width * widthform).ToString());
                        }
                    }
                    if (ctl is UltraGrid)
                    {
                        UltraGrid gr_ct = ctl as UltraGrid;
                        for (int i = 0; i < gr_ct.DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            gr_ct.DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor(gr_ct.DisplayLayout.Bands[0].Columns[i].Width * widthform).ToString());
                        }
                    }
                }
            }
            else
            {
                float widthform = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float)(1351) / float.Parse("1366") / float.Parse("1364");
                float heightform = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("8") / float.Parse("10") / float.Parse("595"); 

                form.P_KTHUOC(this, float.Parse("1364"), float.Parse("603"));
            }
            sreen_height = Screen.PrimaryScreen.Bounds.Height;
            h_form = this.Height;
            int sreen_width = Screen.PrimaryScreen.Bounds.Width;
            int w_form = this.Width;
            // Height + screen − height reduces to the screen height minus a margin. A 768-high
            // screen gives 663, and a 1080-high screen gives 985.
            if (sreen_height < 800)
            {
                this.Height = this.Height + sreen_height - h_form - 105;
            }
            else
            {
                this.Height = this.Height + sreen_height - h_form - 95;
            }
            // Width becomes the screen width minus 5, 10, 25, 45 or 75 depending on the band. A
            // width from 1900 to 1919 matches no branch and keeps the width set above.
            if (sreen_width >= 1920)
            {
                this.Width = this.Width + sreen_width - w_form - 5;
            }
            if (sreen_width < 1900 & sreen_width >= 1600)
            {
                this.Width = this.Width + sreen_width - w_form - 10;
            }
            if (sreen_width < 1600 & sreen_width >= 1360)
            {
                this.Width = this.Width + sreen_width - w_form - 25;
            }
            if (sreen_width < 1360 & sreen_width >= 1028)
            {
                this.Width = this.Width + sreen_width - w_form - 45;
            }
            if (sreen_width < 1028)
            {
                this.Width = this.Width + sreen_width - w_form - 75;
            }
            // Pins the form to the top-left corner after resizing so the screen-sized window fits
            // on screen.
            this.Top = 0;
            this.Left = 0;
            //-----------END KÍCH THƯỚC--------------------------
            ptbimage.MouseWheel += Ptbimage_MouseWheel;
            // Source for the dr_kieu value list bound to the kieu column of gr_bstt: "1" shows as
            // Hỏi and "2" shows as Trả lời. xuong_dong and P_LKE_BSTT write these codes.
            DataTable dt_kieu = new DataTable();
            dt_kieu.Columns.Add("ma", typeof(string));
            dt_kieu.Columns.Add("ten", typeof(string));
            dt_kieu.Rows.Add();
            dt_kieu.Rows.Add();

            dt_kieu.Rows[0][0] = "1";
            dt_kieu.Rows[0][1] = "Hỏi";
            dt_kieu.Rows[1][0] = "2";
            dt_kieu.Rows[1][1] = "Trả lời";

            // Overrides the designer's DisplayMember of "ma" so the grid shows the text while
            // storing the code.
            dr_kieu.DataSource = dt_kieu; dr_kieu.DisplayMember = "ten"; dr_kieu.ValueMember = "ma";

            DataTable dt = new DataTable();
            // Works on a copy so dropping columns leaves the shared session customer table
            // untouched.
            dt = se.b_dt_ma_kh.Copy();
            bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau" });
            bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
            ma_kh.DataSource = dt;
            // Runs the first list query with the designer's default dates and filters.
            P_LKE();
            // Index 0 of dr_tt is the item with value "1".
            dr_tt.SelectedIndex = 0;
        }

        /// <summary>
        /// Zooms the preview in steps of 50 pixels. Zooming in fixes the scrolling panel at
        /// 500×400. Zooming out shrinks both controls, and the minimum sizes set afterwards hold
        /// them at no less than 90×56 and 140×60.
        /// </summary>
        private void Ptbimage_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                ptbimage.Height = ptbimage.Height + 50;
                ptbimage.Width = ptbimage.Width + 50;
                panel1.Width = 500;
                panel1.Height = 400;
            }
            else
            {
                ptbimage.Height = ptbimage.Height - 50;
                ptbimage.Width = ptbimage.Width - 50;
                panel1.Width = panel1.Width - 50;
                panel1.Height = panel1.Height - 50;
                ptbimage.MinimumSize = new Size(90, 56);
                panel1.MinimumSize = new Size(140, 60);
            }
        }

        // Helper Methods
        private void P_LKE()
        {
            // Converts the from and to date boxes to numbers through chuyen.CNG_SO before passing
            // them to the query.
            int d_nhan = chuyen.CNG_SO(ngay_d.Text);
            int c_nhan = chuyen.CNG_SO(ngay_c.Text);
            // "0" matches the "Toàn bộ" item. It is used when the status dropdown has no value and
            // reading Value throws.
            string trangthai = "0";
            try
            {
                trangthai = trang_thai.Value.ToString();
            }
            catch
            {
            }
            // Order must match the parameters of CPN_KNAI_LKE: from date, to date, status,
            // province text, customer text.
            object[] mang =
                     {
                              d_nhan,c_nhan,trangthai,ma_tinh.Text,ma_kh.Text
                      };

            System.Data.DataTable v_tab = dbsql.Fdt_LKE(mang, "CPN_KNAI_LKE");
            // Copies the result into the designer data source so the grid keeps its column
            // captions and layout.
            bang.bang_ultra(ref ultraDataSource1, v_tab);
            gr_lke.DataSource = ultraDataSource1;
        }

        /// <summary>
        /// Loads the supplementary rows for one record into gr_bstt. When none exist and the
        /// delivery status is "5", it seeds a single row so the grid opens with content.
        /// </summary>
        private void P_LKE_BSTT(string b_so_id, string b_tt_phat, string b_nd_bsung)
        {
            System.Data.DataTable dt = dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_BP_BSTT_LKE");
            if (dt.Rows.Count < 1)
            {
                // Seeded row: stt "1", the record id, the given note as noi_dung and kieu "1".
                if (b_tt_phat == "5")
                {
                    dt.Rows.Add();
                    dt.Rows[0]["stt"] = "1";
                    dt.Rows[0]["so_id"] = b_so_id;
                    dt.Rows[0]["noi_dung"] = b_nd_bsung;
                    dt.Rows[0]["kieu"] = "1";
                }
            }

            bang.bang_ultra(ref ultraDataSource3, dt);
            gr_bstt.DataSource = ultraDataSource3;
            try
            {
                // Puts focus on the kieu cell of whatever row is active. With no active row the
                // exception is swallowed.
                gr_bstt.ActiveRow.Cells["kieu"].Activate();
            }
            catch { }
        }

        /// <summary>
        /// Optionally uploads the chosen picture, then saves the complaint text, status, image name
        /// and supplementary rows for b_so_id. On success it shows a message and refreshes the
        /// list; any other exception is shown as its message.
        /// </summary>
        private void btnluu_Click(object sender, EventArgs e)
        {
            se.se_nsd dnns = new se.se_nsd();
            int ngay = chuyen.CNG_SO(ngay_ht.Text);
            string nd_kn_txt = nd_kn.Text;
            string tgian_hen_txt = tgian_hen.Text;
            string tgian_tloi_txt = tgian_tloi.Text;
            string nd_tloi_txt = nd_tloi.Text;
            string lydo_ton_txt = lydo_ton.Text;
            string dr_tt_txt = dr_tt.Value.ToString();
            try
            {
                // Upload ảnh
                string ANH_BASE64 = txtfileupload.Text;
                // Name is the session dns value, a dash and the bill number plus ".jpg", so bill
                // 123 gives a name ending in "-123.jpg". It is sent to the procedure whether or
                // not an image was uploaded.
                string ANH_NAME = dnns.dns + "-" + so_hieu.Text + ".jpg";
                // Text box holds the path stored by btnchonanh_Click, so a non-empty value is what
                // triggers the upload.
                if (ANH_BASE64 != "")
                {
                    string _tinh_ni_den = "";
                    try
                    {
                        //----IMPORT ẢNH TỰ QUẢN LÝ----                                                
                        byte[] bytes = null;
                        //Để có thể chuyển đổi ImageControl -> Array of byte
                        System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                        // Converts the picture currently shown in ptbimage to a byte array. The
                        // upload therefore sends the displayed image, not a re-read of the file.
                        bytes = (byte[])converter.ConvertTo(ptbimage.Image, Type.GetType("System.Byte[]"));
                        //----CẬP NHẬT ẢNH----
                        Express.tracking.tracking v_api_update_anh = new Express.tracking.tracking();
                        // Uploads under the current b_so_id. The result string is not checked, and
                        // the catch below swallows failures so the database save still runs.
                        string result = v_api_update_anh.CAP_NHAT_ANH(dnns.ma_dvi, dnns.nsd, dnns.pas, b_so_id, bytes, ANH_NAME);
                        
                    }
                    catch (Exception ex )
                    {
                    }
                }
                // Reads gr_bstt into a table named "bp", passes it to bang.P_BO_HANG with the
                // noi_dung column and an empty string, and serializes it as the last procedure
                // argument.
                DataTable dt_fn = grid2.Fdt_GRID_BANG(gr_bstt);
                dt_fn.TableName = "bp";
                bang.P_BO_HANG(ref dt_fn, "noi_dung", "");
                string xml = bang.bang_xml(dt_fn);
                // The &#x1F; character reference is stripped from the XML before it is sent.
                xml = xml.Replace("&#x1F;", "");
                // Argument order: action "N", record id, complaint date number, complaint text,
                // promised time, reply time, reply text, pending reason, status code, image name,
                // supplementary XML. btnxoa_Click uses the same order.
                object[] cthuc1 =
                  {
                     "N",b_so_id, ngay, nd_kn_txt,tgian_hen_txt, tgian_tloi_txt, nd_tloi_txt, lydo_ton_txt, dr_tt_txt,ANH_NAME,xml
                    };
                dbsql.P_GOIHAM(cthuc1, "CPN_KNAI_NH_MOI");

                MessageBox.Show("Nhập khiếu nại thành công");

                P_LKE();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Replaces the typed text with the ma cell of the selected dropdown row. With no selected
        /// row the exception is swallowed and the text stays.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
            }
            catch { }
        }
        /// <summary>
        /// Sends the same argument shape as save, with action "X", status "0" and no image name. It
        /// then refreshes the list and clears the editing fields.
        /// </summary>
        private void btnxoa_Click(object sender, EventArgs e)
        {
            se.se_nsd dnns = new se.se_nsd();
            string so_hieu_txt = so_hieu.Text;
            int ngay = chuyen.CNG_SO(ngay_ht.Text);
            string nd_kn_txt = nd_kn.Text;
            string tgian_hen_txt = tgian_hen.Text;
            string tgian_tloi_txt = tgian_tloi.Text;
            string nd_tloi_txt = nd_tloi.Text;
            string lydo_ton_txt = lydo_ton.Text;
            string dr_tt_txt = "0";
            // Supplementary XML is built before the try block, so an error here is not shown
            // through the message box below.
            DataTable dt_fn = grid2.Fdt_GRID_BANG(gr_bstt);
            dt_fn.TableName = "bp";
            bang.P_BO_HANG(ref dt_fn, "noi_dung", "");
            string xml = bang.bang_xml(dt_fn);
            xml = xml.Replace("&#x1F;", "");
            try
            {
                object[] cthuc1 =
                  {
                     "X",b_so_id, ngay, nd_kn_txt,tgian_hen_txt, tgian_tloi_txt, nd_tloi_txt, lydo_ton_txt, dr_tt_txt,"",xml

                    };
                dbsql.P_GOIHAM(cthuc1, "CPN_KNAI_NH_MOI");

                P_LKE();
                P_MOI();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }
        private void nut1_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Clears the editable complaint fields and both lower grids and resets the status to its
        /// first item. b_so_id is not reset, so the next save still carries the last loaded id.
        /// </summary>
        private void P_MOI()
        {
            nd_kn.Text = "";
            nd_tloi.Text = "";
            so_hieu.Text = "";

            tgian_hen.Text = "";
            tgian_tloi.Text = "";
            lydo_ton.Text = "";

            txtdt_nhan.Text = "";
            txtdt_gui.Text = "";

            dr_tt.SelectedIndex = 0;
            txtfileupload.Text = "";
            // Rebinding after clearing makes the grids show the emptied sources.
            ultraDataSource2.Rows.Clear();
            gr_dinhvi.DataSource = ultraDataSource2;
            ultraDataSource3.Rows.Clear();
            gr_bstt.DataSource = ultraDataSource3;
        }
        /// <summary>
        /// Looks up a typed bill number with cpn_KTRA_BP_KN. Table 0 holds shipment details and
        /// table 1 holds the complaint. Nothing happens when the box is empty.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            string so_hieu_txt = so_hieu.Text;
            if (so_hieu_txt != "")
            {
                object[] mang =
                    {
                        so_hieu_txt
                    };
                System.Data.DataSet v_kq = dbsql.Fds_LKE(mang, "cpn_KTRA_BP_KN");
                // Zero tables means the bill is unknown. b_so_id is cleared so a following save or
                // delete does not reuse the previous id.
                if (v_kq.Tables.Count == 0)
                {
                    b_so_id = "";
                    MessageBox.Show("So Bill chua su dung");
                }
                else
                {
                    DataTable v_tab = v_kq.Tables[0].Copy();
                    DataTable v_tab_kn = v_kq.Tables[1].Copy();
                    // Each group of fields has its own try block. A missing column or row stops
                    // only that group and the rest of the form still fills.
                    try
                    {
                        ngay_kh.Text = v_tab.Rows[0]["ngay_kh"].ToString();
                        kluong.Text = v_tab.Rows[0]["kluong"].ToString();
                        ma_kh.Value = v_tab.Rows[0]["ma_kh"].ToString();
                        dchi.Text = v_tab.Rows[0]["dchi"].ToString();
                        ma_tp.Text = v_tab.Rows[0]["bang_cuoc"].ToString();
                        nguoi_nhan.Text = v_tab.Rows[0]["nguoi_nhan"].ToString();
                        ngay_nhan.Text = v_tab.Rows[0]["ngay_nhan"].ToString();
                        gio_nhan.Text = v_tab.Rows[0]["gio_nhan"].ToString();
                        bill_dtac.Text = v_tab.Rows[0]["bill_dtac"].ToString();
                        tinh.Text = v_tab.Rows[0]["tinh"].ToString();
                        gchu_kh.Text = v_tab.Rows[0]["ghi_chu_kh"].ToString();
                        ngay_kt.Text = v_tab.Rows[0]["ngay_kt"].ToString();
                        ten_bke_di.Text = v_tab.Rows[0]["ten_bke_di"].ToString();
                        gchu_kt.Text = v_tab.Rows[0]["ghi_chu_kt"].ToString();
                        gchu_phat.Text = v_tab.Rows[0]["ghi_chu_phat"].ToString();
                        tt_phat.Text = v_tab.Rows[0]["tt_phat"].ToString();
                    }
                    catch { }
                    try
                    {
                        ten.Text = v_tab.Rows[0]["ten"].ToString();
                        cod.Text = v_tab.Rows[0]["cod"].ToString();
                    }
                    catch { }
                    try
                    {
                        txtdt_gui.Text = v_tab.Rows[0]["dt_gui"].ToString();
                        txtdt_nhan.Text = v_tab.Rows[0]["dt_nhan"].ToString();
                    }
                    catch { }
                    string image = v_tab.Rows[0]["imageurl"].ToString();
                    if (image != "")
                    {
                        blink_anh = image;
                        se.se_nsd v_nsd = new se.se_nsd();
                        // For session units "141" and "148", every "2019" in the URL is replaced
                        // with "2018" before loading. The link and blink_anh keep the unchanged
                        // URL.
                        if (v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "148")
                        {
                            ptbimage.ImageLocation = image.Replace("2019", "2018");
                        }
                        else
                        {
                            ptbimage.ImageLocation = image;
                        }
                        ptbimage.Width = 230;
                        ptbimage.Height = 200;
                        ptbimage.Visible = true;
                        try
                        {
                            linkLabel1.Visible = true;
                            // Adds a link region over the label text on each lookup. Errors from
                            // adding are swallowed; the click handler uses blink_anh anyway.
                            linkLabel1.Links.Add(0, 300, image);
                        }
                        catch { }
                    }
                    else
                    {
                        blink_anh = "";
                        ptbimage.Visible = false;
                    }
                    // b_so_id comes from this lookup, so the tracking and supplementary queries
                    // below use it.
                    b_so_id = v_tab.Rows[0]["so_id"].ToString();
                    try
                    {
                        string tt_phat = v_tab.Rows[0]["trang_thai"].ToString();
                        string nd_bsung = v_tab.Rows[0]["ghi_chu_phat"].ToString();
                        // Passes the trang_thai column (not tt_phat) and ghi_chu_phat to decide
                        // whether to seed a supplementary row.
                        P_LKE_BSTT(b_so_id, tt_phat, nd_bsung);
                    }
                    catch { }
                    try
                    {
                        nd_kn.Text = v_tab_kn.Rows[0]["nd_kn"].ToString();
                        tgian_hen.Text = v_tab_kn.Rows[0]["tgian_hen"].ToString();
                        tgian_tloi.Text = v_tab_kn.Rows[0]["tgian_tloi"].ToString();
                        nd_tloi.Text = v_tab_kn.Rows[0]["nd_tloi"].ToString();
                        lydo_ton.Text = v_tab_kn.Rows[0]["lydo_ton"].ToString();
                        trang_thai.Value = v_tab_kn.Rows[0]["trang_thai"].ToString();
                    }
                    catch (Exception ex)
                    {
                        // When the complaint table has no row or column, the status filter is set
                        // to "1" ("Chưa xử lý") instead of leaving the previous record's value.
                        trang_thai.Value = "1";
                    }
                    try
                    {
                        DataTable tracking = dbsql.Fdt_LKE(b_so_id, "CPN_KNAI_TRACKING_BP");
                        bang.bang_ultra(ref ultraDataSource2, tracking);
                        gr_dinhvi.DataSource = ultraDataSource2;
                    }
                    catch (Exception ex)
                    {
                    }

                }
            }
        }
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();              
        }
        /// <summary>
        /// Loads the clicked list row by its hidden so_id through cpn_kn_bp_ct_1. Unlike the bill
        /// lookups, everything sits in one try, so the first missing column silently leaves the
        /// remaining fields showing the previous record's values.
        /// </summary>
        private void CHUYEN_HANG()
        {
            DataTable lke = grid2.Fdt_GRID_BANG(gr_lke);
            // Index returned by grid2.Fi_TIM_ROW is used directly as a row index into the table
            // read from the grid.
            int stt = grid2.Fi_TIM_ROW(gr_lke) ;
            b_so_id = lke.Rows[stt]["so_id"].ToString();
            try
            {
                DataSet v_kq = dbsql.Fds_LKE(b_so_id, "cpn_kn_bp_ct_1");
                DataTable v_tab = v_kq.Tables[0].Copy();
                DataTable v_tab_kn = v_kq.Tables[1].Copy();
                ngay_kh.Text = v_tab.Rows[0]["ngay_kh"].ToString();
                kluong.Text = v_tab.Rows[0]["kluong"].ToString();
                ma_kh.Value = v_tab.Rows[0]["ma_kh"].ToString();
                dchi.Text = v_tab.Rows[0]["dchi"].ToString();
                ma_tp.Text = v_tab.Rows[0]["bang_cuoc"].ToString();
                nguoi_nhan.Text = v_tab.Rows[0]["nguoi_nhan"].ToString();
                ngay_nhan.Text = v_tab.Rows[0]["ngay_nhan"].ToString();
                gio_nhan.Text = v_tab.Rows[0]["gio_nhan"].ToString();
                bill_dtac.Text = v_tab.Rows[0]["bill_dtac"].ToString();
                so_hieu.Text = v_tab.Rows[0]["so_hieu"].ToString();
                tinh.Text = v_tab.Rows[0]["tinh"].ToString();
                gchu_kh.Text = v_tab.Rows[0]["ghi_chu_kh"].ToString();
                ngay_kt.Text = v_tab.Rows[0]["ngay_kt"].ToString();
                ten_bke_di.Text = v_tab.Rows[0]["ten_bke_di"].ToString();
                gchu_kt.Text = v_tab.Rows[0]["ghi_chu_kt"].ToString();
                gchu_phat.Text = v_tab.Rows[0]["ghi_chu_phat"].ToString();
                tt_phat.Text = v_tab.Rows[0]["tt_phat"].ToString();
                try
                {
                    txtdt_gui.Text = v_tab.Rows[0]["dt_gui"].ToString();
                    txtdt_nhan.Text = v_tab.Rows[0]["dt_nhan"].ToString();
                }
                catch { }
                string v_tt_phat = v_tab.Rows[0]["trang_thai"].ToString();
                string v_nd_bsung = v_tab.Rows[0]["ghi_chu_phat"].ToString();
                P_LKE_BSTT(b_so_id, v_tt_phat, v_nd_bsung);
                //--------IMAGE---------
                string image = v_tab.Rows[0]["imageurl"].ToString();
                if (image != "")
                {
                    blink_anh = image;
                    se.se_nsd v_nsd = new se.se_nsd();
                    if (v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "148")
                    {
                        ptbimage.ImageLocation = image.Replace("2019", "2018");
                    }
                    else
                    {
                        ptbimage.ImageLocation = image;
                    }
                    ptbimage.Visible = true;
                    try
                    {
                        linkLabel1.Visible = true;
                        linkLabel1.Links.Add(0, 200, image);
                    }
                    catch { }
                }
                else
                {
                    blink_anh = "";
                    ptbimage.Visible = false;
                }
                try
                {
                    ten.Text = v_tab.Rows[0]["ten"].ToString();
                    cod.Text = v_tab.Rows[0]["cod"].ToString();
                }
                catch { }
                nd_kn.Text = v_tab_kn.Rows[0]["nd_kn"].ToString();
                tgian_hen.Text = v_tab_kn.Rows[0]["tgian_hen"].ToString();
                tgian_tloi.Text = v_tab_kn.Rows[0]["tgian_tloi"].ToString();
                nd_tloi.Text = v_tab_kn.Rows[0]["nd_tloi"].ToString();
                lydo_ton.Text = v_tab_kn.Rows[0]["lydo_ton"].ToString();
                trang_thai.Value = v_tab_kn.Rows[0]["trang_thai"].ToString();
            }
            catch (Exception ex)
            {
            }
            // Runs outside the detail try, so the tracking grid reloads for the new b_so_id even
            // when the detail load failed.
            try
            {
                DataTable tracking = dbsql.Fdt_LKE(b_so_id, "CPN_KNAI_TRACKING_BP");
                bang.bang_ultra(ref ultraDataSource2, tracking);
                gr_dinhvi.DataSource = ultraDataSource2;
            }
            catch { }
        }

        private void ngay_c_Leave(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void trang_thai_SelectionChanged(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ma_tinh_Leave(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ngay_c_MaskChanged(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskChangedEventArgs e)
        {

        }

        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void ngay1_MaskChanged(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskChangedEventArgs e)
        {

        }

        private void tgian_tloi_TextChanged(object sender, EventArgs e)
        {

        }

        private void ngay_ht_MaskChanged(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskChangedEventArgs e)
        {

        }

        private void ma_tp_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dchi_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same lookup and fill as so_hieu_Leave, keyed by the trimmed partner bill number. It also
        /// writes the bill number back into so_hieu, so save builds its image name from the
        /// looked-up bill.
        /// </summary>
        private void Bill_dtac_Leave(object sender, EventArgs e)
        {
            string so_hieu_txt = bill_dtac.Text.Trim();
            if (so_hieu_txt != "")
            {
                object[] mang =
                    {
                        so_hieu_txt
                    };
                System.Data.DataSet v_kq = dbsql.Fds_LKE(mang, "cpn_KTRA_BP_KN");
                if (v_kq.Tables.Count == 0)
                {
                    b_so_id = "";
                    MessageBox.Show("So Bill chua su dung");
                }
                else
                {
                    DataTable v_tab = v_kq.Tables[0].Copy();
                    DataTable v_tab_kn = v_kq.Tables[1].Copy();
                    ngay_kh.Text = v_tab.Rows[0]["ngay_kh"].ToString();
                    kluong.Text = v_tab.Rows[0]["kluong"].ToString();
                    ma_kh.Value = v_tab.Rows[0]["ma_kh"].ToString();
                    dchi.Text = v_tab.Rows[0]["dchi"].ToString();
                    ma_tp.Text = v_tab.Rows[0]["bang_cuoc"].ToString();
                    nguoi_nhan.Text = v_tab.Rows[0]["nguoi_nhan"].ToString();
                    ngay_nhan.Text = v_tab.Rows[0]["ngay_nhan"].ToString();
                    gio_nhan.Text = v_tab.Rows[0]["gio_nhan"].ToString();
                    bill_dtac.Text = v_tab.Rows[0]["bill_dtac"].ToString();
                    so_hieu.Text = v_tab.Rows[0]["so_hieu"].ToString();
                    tinh.Text = v_tab.Rows[0]["tinh"].ToString();
                    gchu_kh.Text = v_tab.Rows[0]["ghi_chu_kh"].ToString();
                    ngay_kt.Text = v_tab.Rows[0]["ngay_kt"].ToString();
                    ten_bke_di.Text = v_tab.Rows[0]["ten_bke_di"].ToString();
                    gchu_kt.Text = v_tab.Rows[0]["ghi_chu_kt"].ToString();
                    gchu_phat.Text = v_tab.Rows[0]["ghi_chu_phat"].ToString();
                    tt_phat.Text = v_tab.Rows[0]["tt_phat"].ToString();
                    try
                    {
                        txtdt_gui.Text = v_tab.Rows[0]["dt_gui"].ToString();
                        txtdt_nhan.Text = v_tab.Rows[0]["dt_nhan"].ToString();
                    }
                    catch { }
                    string image = v_tab.Rows[0]["imageurl"].ToString();
                    if (image != "")
                    {
                        blink_anh = image;
                        se.se_nsd v_nsd = new se.se_nsd();
                        if (v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "148")
                        {
                            ptbimage.ImageLocation = image.Replace("2019", "2018");
                        }
                        else
                        {
                            ptbimage.ImageLocation = image;
                        }

                        ptbimage.Visible = true;
                        try
                        {
                            linkLabel1.Visible = true;
                            linkLabel1.Links.Add(0, 200, image);
                        }
                        catch { }
                    }
                    else
                    {
                        blink_anh = "";
                        ptbimage.Visible = false;
                    }
                    try
                    {
                        ten.Text = v_tab.Rows[0]["ten"].ToString();
                        cod.Text = v_tab.Rows[0]["cod"].ToString();
                    }
                    catch { }
                    b_so_id = v_tab.Rows[0]["so_id"].ToString();
                    try
                    {
                        string tt_phat = v_tab.Rows[0]["trang_thai"].ToString();
                        string nd_bsung = v_tab.Rows[0]["ghi_chu_phat"].ToString();
                        P_LKE_BSTT(b_so_id, tt_phat, nd_bsung);
                    }
                    catch { }
                    try
                    {
                        nd_kn.Text = v_tab_kn.Rows[0]["nd_kn"].ToString();
                        tgian_hen.Text = v_tab_kn.Rows[0]["tgian_hen"].ToString();
                        tgian_tloi.Text = v_tab_kn.Rows[0]["tgian_tloi"].ToString();
                        nd_tloi.Text = v_tab_kn.Rows[0]["nd_tloi"].ToString();
                        lydo_ton.Text = v_tab_kn.Rows[0]["lydo_ton"].ToString();
                        trang_thai.Value = v_tab_kn.Rows[0]["trang_thai"].ToString();
                    }
                    catch (Exception ex)
                    {
                        trang_thai.Value="1";
                    }
                    try
                    {
                        DataTable tracking = dbsql.Fdt_LKE(b_so_id, "CPN_KNAI_TRACKING_BP");
                        bang.bang_ultra(ref ultraDataSource2, tracking);
                        gr_dinhvi.DataSource = ultraDataSource2;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a jpg, jpeg or gif file. It shows the file at once and stores the
        /// path, which is what makes the next save upload the image.
        /// </summary>
        private void btnchonanh_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog_TimKiemFile = new OpenFileDialog();
            openFileDialog_TimKiemFile.Filter = "Image Files (*.jpg;*.jpeg;.*.gif;)|*.jpg;*.jpeg;.*.gif";
            if (openFileDialog_TimKiemFile.ShowDialog() == DialogResult.OK)
            {
                ptbimage.Image = new Bitmap(openFileDialog_TimKiemFile.FileName);
                ptbimage.Visible = true;
                txtfileupload.Text = openFileDialog_TimKiemFile.FileName;
            }
        }

        private void ptbimage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keyboard navigation for the supplementary grid. Enter on noi_dung starts a new line, and
        /// Enter elsewhere moves right. Up and Down keep the column and stop at the first and last
        /// rows, but do nothing on kieu. Errors, such as having no active cell, are swallowed.
        /// </summary>
        private void gr_bstt_KeyDown(object sender, KeyEventArgs e)
        {
            string key_ten = "";
            try
            {
                key_ten = gr_bstt.ActiveCell.Column.Key;
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    if (key_ten == "noi_dung")
                    {
                        xuong_dong(gr_bstt);
                    }
                    else
                        next_cell(gr_bstt, b_so_cot);
                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // Clamps the target row. For example, pressing Down on the last of three rows
                    // leaves m at 2.
                    int m = gr_bstt.ActiveRow.Index;
                    int MAX = gr_bstt.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (m < MAX) m++;
                    }
                    else
                    {
                        if (m > 0) m--;
                    }
                    if (key_ten != "kieu")
                    {
                        gr_bstt.Rows[m].Cells[key_ten].Activate();
                        gr_bstt.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_bstt, b_so_cot);
                    }
                    else
                    {
                        if (key_ten == "kluong_qd")
                        {
                            gr_bstt.PerformAction(UltraGridAction.PrevCell);
                        }
                        else
                        {
                            prev_cell(gr_bstt, b_so_cot);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// The loop body runs at most once: the counter is pushed to the limit inside it. If the
        /// next column index is below b_so_cot, focus goes to noi_dung in edit mode; otherwise a
        /// new line is started.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string b_ten = gr.ActiveCell.Column.Key;
            int b_cot = gr.ActiveCell.Column.Index;
            int b_kt = 0;
            // Band columns are stt 0, so_id 1, noi_dung 2 and kieu 3. From kieu, 4 < 5 jumps to
            // noi_dung. With b_so_cot 5 every column qualifies, so xuong_dong is reached from here
            // only if b_so_cot is lowered.
            for (int i = b_cot + 1; i < b_so_cot; i++)
            {
                gr.ActiveRow.Cells["noi_dung"].Activate();
                gr.PerformAction(UltraGridAction.EnterEditMode);
                i = b_so_cot;
                b_kt = 1;
            }
            //---LÊN DÒNG NẾU ENTER---
            if (b_kt == 0) xuong_dong(gr_bstt);
        }
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Moves to the row below, or appends a row when the active row is last. It then puts the
        /// kieu cell of the next row into edit mode. Rows are added to ultraDataSource3, so it only
        /// fits gr_bstt.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            int ACTIVEROW_INDEX = 0;
            try
            {
                // Falls back to row 0 when there is no active cell.
                ACTIVEROW_INDEX = gr.ActiveCell.Row.Index;
            }
            catch
            {
            }
            if (gr.ActiveRow.HasNextSibling())
                gr.PerformAction(UltraGridAction.BelowCell);
            else if (!gr.ActiveRow.HasNextSibling())
            {
                // New row ends with the same so_id, kieu "2" (Trả lời), an empty noi_dung and stt
                // equal to the old index plus one. For example, active row 0 produces row 1 with
                // stt 1 before grid2.P_DAT_STT runs on gr_bstt.
                ultraDataSource3.Rows.Add();
                for (int i = 2; i <= 3; i++)
                {
                    gr.Rows[ACTIVEROW_INDEX + 1].Cells[i].Value = gr.Rows[ACTIVEROW_INDEX].Cells[i].Value;
                }
                gr.Rows[ACTIVEROW_INDEX + 1].Cells["so_id"].Value = gr.Rows[ACTIVEROW_INDEX].Cells["so_id"].Value;
                gr.Rows[ACTIVEROW_INDEX + 1].Cells["stt"].Value = ACTIVEROW_INDEX + 1;
                gr.Rows[ACTIVEROW_INDEX + 1].Cells["kieu"].Value = "2";
                gr.Rows[ACTIVEROW_INDEX + 1].Cells["noi_dung"].Value = "";
            }
            grid2.P_DAT_STT(gr_bstt);
            // Index plus one is always the next row here, because either a sibling exists or one
            // was just appended.
            gr.Rows[ACTIVEROW_INDEX + 1].Activate();
            gr.ActiveRow.Cells["kieu"].Activate();
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Opens the stored image URL with the shell's default handler. Nothing happens when no
        /// image was loaded.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (blink_anh != "")
                Process.Start(blink_anh);
        }

        /// <summary>
        /// Disposes the designer container, which owns the three UltraDataSource components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column keys here must match the names the code reads: so_id is
        /// hidden in gr_lke and read by CHUYEN_HANG, and stt, so_id, noi_dung and kieu are used in
        /// gr_bstt, where kieu draws its values from dr_kieu. The tracking and supplementary
        /// sources each start with one empty row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            UltraDataColumn ultraDataColumn1 = new UltraDataColumn("stt");
            UltraDataColumn ultraDataColumn2 = new UltraDataColumn("so_hieu");
            UltraDataColumn ultraDataColumn3 = new UltraDataColumn("ngay_ht");
            UltraDataColumn ultraDataColumn4 = new UltraDataColumn("ma_kh");
            UltraDataColumn ultraDataColumn5 = new UltraDataColumn("trang_thai");
            UltraDataColumn ultraDataColumn6 = new UltraDataColumn("tinh");
            UltraDataColumn ultraDataColumn7 = new UltraDataColumn("so_id");
            UltraDataColumn ultraDataColumn8 = new UltraDataColumn("ten_kh");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("stt");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("ngay_ht");
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("ma_kh");
            UltraGridColumn ultraGridColumn5 = new UltraGridColumn("trang_thai");
            UltraGridColumn ultraGridColumn6 = new UltraGridColumn("tinh");
            UltraGridColumn ultraGridColumn7 = new UltraGridColumn("so_id");
            UltraGridColumn ultraGridColumn8 = new UltraGridColumn("ten_kh", -1, null, 0, SortIndicator.Descending, false);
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
            ValueListItem valueListItem4 = new ValueListItem();
            ValueListItem valueListItem5 = new ValueListItem();
            UltraDataColumn ultraDataColumn9 = new UltraDataColumn("stt");
            UltraDataColumn ultraDataColumn10 = new UltraDataColumn("ngay_den");
            UltraDataColumn ultraDataColumn11 = new UltraDataColumn("trang_thai");
            UltraDataColumn ultraDataColumn12 = new UltraDataColumn("nguoi_nhan");
            UltraDataColumn ultraDataColumn13 = new UltraDataColumn("ghi_chu");
            UltraDataColumn ultraDataColumn14 = new UltraDataColumn("dchi");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand2 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn9 = new UltraGridColumn("stt");
            UltraGridColumn ultraGridColumn10 = new UltraGridColumn("ngay_den");
            UltraGridColumn ultraGridColumn11 = new UltraGridColumn("trang_thai");
            UltraGridColumn ultraGridColumn12 = new UltraGridColumn("nguoi_nhan");
            UltraGridColumn ultraGridColumn13 = new UltraGridColumn("ghi_chu");
            UltraGridColumn ultraGridColumn14 = new UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            UltraDataColumn ultraDataColumn15 = new UltraDataColumn("stt");
            UltraDataColumn ultraDataColumn16 = new UltraDataColumn("so_id");
            UltraDataColumn ultraDataColumn17 = new UltraDataColumn("noi_dung");
            UltraDataColumn ultraDataColumn18 = new UltraDataColumn("kieu");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand3 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn15 = new UltraGridColumn("stt");
            UltraGridColumn ultraGridColumn16 = new UltraGridColumn("so_id");
            UltraGridColumn ultraGridColumn17 = new UltraGridColumn("noi_dung");
            UltraGridColumn ultraGridColumn18 = new UltraGridColumn("kieu", -1, "dr_kieu");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            this.ultraDataSource1 = new UltraDataSource(this.components);
            this.ma_kh = new DR_nhapW();
            this.ma_tinh = new ma();
            this.trang_thai = new DR_nhapE();
            this.nd_tloi = new TextBox();
            this.ngay_c = new ngay();
            this.ngay_d = new ngay();
            this.label17 = new Label();
            this.label12 = new Label();
            this.nut1 = new Cthuvien.nut();
            this.label3 = new Label();
            this.label13 = new Label();
            this.kluong = new ma();
            this.label19 = new Label();
            this.nguoi_nhan = new TextBox();
            this.tgian_tloi = new TextBox();
            this.tgian_hen = new TextBox();
            this.lydo_ton = new TextBox();
            this.btnxoa = new Cthuvien.nut();
            this.btnluu = new Cthuvien.nut();
            this.nd_kn = new TextBox();
            this.gio_nhan = new ma();
            this.ngay_nhan = new ngay();
            this.dchi = new TextBox();
            this.ngay_kh = new ngay();
            this.ngay_ht = new ngay();
            this.label16 = new Label();
            this.label15 = new Label();
            this.label14 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label6 = new Label();
            this.gr_lke = new UltraGrid();
            this.ma_tp = new ma();
            this.label18 = new Label();
            this.bill_dtac = new ma();
            this.label20 = new Label();
            this.so_hieu = new nd();
            this.ten_bke_di = new ma();
            this.label21 = new Label();
            this.tinh = new ma();
            this.label22 = new Label();
            this.label23 = new Label();
            this.ngay_kt = new ngay();
            this.gchu_kh = new TextBox();
            this.label24 = new Label();
            this.gchu_kt = new TextBox();
            this.label25 = new Label();
            this.gchu_phat = new TextBox();
            this.label26 = new Label();
            this.dr_tt = new DR_nhapE();
            this.label27 = new Label();
            this.ultraDataSource2 = new UltraDataSource(this.components);
            this.gr_dinhvi = new UltraGrid();
            this.label28 = new Label();
            this.tt_phat = new TextBox();
            this.ten = new TextBox();
            this.label29 = new Label();
            this.label30 = new Label();
            this.cod = new ma();
            this.btnchonanh = new Cthuvien.nut();
            this.txtfileupload = new TextBox();
            this.panel1 = new Panel();
            this.ptbimage = new PictureBox();
            this.ultraDataSource3 = new UltraDataSource(this.components);
            this.dr_kieu = new UltraDropDown();
            this.gr_bstt = new UltraGrid();
            this.label31 = new Label();
            this.label32 = new Label();
            this.txtdt_gui = new TextBox();
            this.txtdt_nhan = new TextBox();
            this.linkLabel1 = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_tp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_bke_di)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dinhvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbimage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bstt)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8});
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance1;
            this.ma_kh.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance8;
            this.ma_kh.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = GradientAlignment.Element;
            appearance9.BackGradientStyle = GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance11;
            this.ma_kh.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ma_kh.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new Point(416, 33);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.ReadOnly = true;
            this.ma_kh.RightToLeft = RightToLeft.Yes;
            this.ma_kh.Size = new Size(102, 22);
            this.ma_kh.TabIndex = 456;
            this.ma_kh.ten = "";
            this.ma_kh.Leave += new EventHandler(this.ma_kh_Leave);
            // 
            // ma_tinh
            // 
            appearance13.ForeColor = Color.MediumBlue;
            appearance13.TextHAlignAsString = "Center";
            this.ma_tinh.Appearance = appearance13;
            this.ma_tinh.CharacterCasing = CharacterCasing.Upper;
            this.ma_tinh.f_sht_tkhao = "";
            this.ma_tinh.f_tkhao = "";
            this.ma_tinh.gchu = "";
            this.ma_tinh.kt_loc = "/:";
            this.ma_tinh.ktra = "";
            this.ma_tinh.lke = "";
            this.ma_tinh.Location = new Point(668, 605);
            this.ma_tinh.Margin = new Padding(2, 3, 2, 3);
            this.ma_tinh.Name = "ma_tinh";
            this.ma_tinh.Size = new Size(74, 21);
            this.ma_tinh.TabIndex = 20;
            this.ma_tinh.ten = "";
            this.ma_tinh.Visible = false;
            this.ma_tinh.Leave += new EventHandler(this.ma_tinh_Leave);
            // 
            // trang_thai
            // 
            this.trang_thai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.trang_thai.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            valueListItem1.CheckState = CheckState.Checked;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Toàn bộ";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Chưa xử lý";
            valueListItem3.CheckState = CheckState.Checked;
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "Đã xử lý";
            this.trang_thai.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.trang_thai.kieu = null;
            this.trang_thai.Location = new Point(1201, 4);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.Size = new Size(113, 25);
            this.trang_thai.TabIndex = 12;
            this.trang_thai.ten = "";
            this.trang_thai.SelectionChanged += new EventHandler(this.trang_thai_SelectionChanged);
            // 
            // nd_tloi
            // 
            this.nd_tloi.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nd_tloi.Location = new Point(416, 217);
            this.nd_tloi.Multiline = true;
            this.nd_tloi.Name = "nd_tloi";
            this.nd_tloi.ScrollBars = ScrollBars.Vertical;
            this.nd_tloi.Size = new Size(172, 100);
            this.nd_tloi.TabIndex = 6;
            // 
            // ngay_c
            // 
            appearance14.TextHAlignAsString = "Center";
            this.ngay_c.Appearance = appearance14;
            this.ngay_c.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_c.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_c.f_sht_tkhao = "";
            this.ngay_c.f_tkhao = "";
            this.ngay_c.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_c.kieu_date = false;
            this.ngay_c.ktra = false;
            this.ngay_c.Location = new Point(1057, 8);
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.PromptChar = ' ';
            this.ngay_c.Size = new Size(78, 20);
            this.ngay_c.TabIndex = 11;
            this.ngay_c.ten = "";
            this.ngay_c.Text = "30/07/2026";
            this.ngay_c.MaskChanged += this.ngay_c_MaskChanged;
            this.ngay_c.Leave += new EventHandler(this.ngay_c_Leave);
            // 
            // ngay_d
            // 
            appearance15.TextHAlignAsString = "Center";
            this.ngay_d.Appearance = appearance15;
            this.ngay_d.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_d.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_d.f_sht_tkhao = "";
            this.ngay_d.f_tkhao = "";
            this.ngay_d.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_d.kieu_date = false;
            this.ngay_d.ktra = false;
            this.ngay_d.Location = new Point(962, 8);
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.PromptChar = ' ';
            this.ngay_d.Size = new Size(73, 20);
            this.ngay_d.TabIndex = 10;
            this.ngay_d.ten = "";
            this.ngay_d.Text = "30/07/2026";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label17.Location = new Point(1032, 8);
            this.label17.Margin = new Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(30, 15);
            this.label17.TabIndex = 455;
            this.label17.Text = "Đến";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label12.Location = new Point(928, 8);
            this.label12.Margin = new Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(35, 15);
            this.label12.TabIndex = 454;
            this.label12.Text = "Ngày";
            // 
            // nut1
            // 
            this.nut1.ButtonStyle = UIElementButtonStyle.Office2007RibbonButton;
            this.nut1.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nut1.Location = new Point(345, 538);
            this.nut1.Name = "nut1";
            this.nut1.Size = new Size(57, 20);
            this.nut1.TabIndex = 9;
            this.nut1.Text = "Mới";
            this.nut1.Click += new EventHandler(this.nut1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(335, 98);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 15);
            this.label3.TabIndex = 450;
            this.label3.Text = "Giờ nhận";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label13.Location = new Point(181, 191);
            this.label13.Margin = new Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(66, 15);
            this.label13.TabIndex = 449;
            this.label13.Text = "Ngày K.nại";
            // 
            // kluong
            // 
            appearance16.ForeColor = Color.MediumBlue;
            appearance16.TextHAlignAsString = "Center";
            this.kluong.Appearance = appearance16;
            this.kluong.CharacterCasing = CharacterCasing.Upper;
            this.kluong.f_sht_tkhao = "";
            this.kluong.f_tkhao = "";
            this.kluong.gchu = "";
            this.kluong.kt_loc = "/:";
            this.kluong.ktra = "";
            this.kluong.lke = "";
            this.kluong.Location = new Point(68, 156);
            this.kluong.Margin = new Padding(2, 3, 2, 3);
            this.kluong.Name = "kluong";
            this.kluong.ReadOnly = true;
            this.kluong.Size = new Size(103, 21);
            this.kluong.TabIndex = 16;
            this.kluong.ten = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label19.Location = new Point(0, 96);
            this.label19.Margin = new Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(56, 15);
            this.label19.TabIndex = 447;
            this.label19.Text = "Báo phát";
            // 
            // nguoi_nhan
            // 
            this.nguoi_nhan.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nguoi_nhan.Location = new Point(595, 94);
            this.nguoi_nhan.Name = "nguoi_nhan";
            this.nguoi_nhan.ReadOnly = true;
            this.nguoi_nhan.ScrollBars = ScrollBars.Vertical;
            this.nguoi_nhan.Size = new Size(89, 22);
            this.nguoi_nhan.TabIndex = 18;
            // 
            // tgian_tloi
            // 
            this.tgian_tloi.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tgian_tloi.Location = new Point(259, 323);
            this.tgian_tloi.Name = "tgian_tloi";
            this.tgian_tloi.ScrollBars = ScrollBars.Vertical;
            this.tgian_tloi.Size = new Size(69, 22);
            this.tgian_tloi.TabIndex = 5;
            this.tgian_tloi.TextChanged += new EventHandler(this.tgian_tloi_TextChanged);
            // 
            // tgian_hen
            // 
            this.tgian_hen.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tgian_hen.Location = new Point(68, 323);
            this.tgian_hen.Name = "tgian_hen";
            this.tgian_hen.ScrollBars = ScrollBars.Vertical;
            this.tgian_hen.Size = new Size(85, 22);
            this.tgian_hen.TabIndex = 4;
            // 
            // lydo_ton
            // 
            this.lydo_ton.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lydo_ton.Location = new Point(416, 323);
            this.lydo_ton.Name = "lydo_ton";
            this.lydo_ton.ScrollBars = ScrollBars.Vertical;
            this.lydo_ton.Size = new Size(172, 22);
            this.lydo_ton.TabIndex = 7;
            // 
            // btnxoa
            // 
            this.btnxoa.ButtonStyle = UIElementButtonStyle.Office2007RibbonButton;
            this.btnxoa.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnxoa.Location = new Point(412, 538);
            this.btnxoa.Name = "btnxoa";
            this.btnxoa.Size = new Size(57, 20);
            this.btnxoa.TabIndex = 19;
            this.btnxoa.Text = "Xóa";
            this.btnxoa.Click += new EventHandler(this.btnxoa_Click);
            // 
            // btnluu
            // 
            this.btnluu.ButtonStyle = UIElementButtonStyle.Office2007RibbonButton;
            this.btnluu.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnluu.Location = new Point(282, 538);
            this.btnluu.Name = "btnluu";
            this.btnluu.Size = new Size(57, 20);
            this.btnluu.TabIndex = 8;
            this.btnluu.Text = "Nhập";
            this.btnluu.Click += new EventHandler(this.btnluu_Click);
            // 
            // nd_kn
            // 
            this.nd_kn.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nd_kn.Location = new Point(68, 217);
            this.nd_kn.Multiline = true;
            this.nd_kn.Name = "nd_kn";
            this.nd_kn.ScrollBars = ScrollBars.Vertical;
            this.nd_kn.Size = new Size(260, 101);
            this.nd_kn.TabIndex = 3;
            // 
            // gio_nhan
            // 
            appearance17.ForeColor = Color.MediumBlue;
            appearance17.TextHAlignAsString = "Center";
            this.gio_nhan.Appearance = appearance17;
            this.gio_nhan.CharacterCasing = CharacterCasing.Upper;
            this.gio_nhan.f_sht_tkhao = "";
            this.gio_nhan.f_tkhao = "";
            this.gio_nhan.gchu = "";
            this.gio_nhan.kt_loc = "/:";
            this.gio_nhan.ktra = "";
            this.gio_nhan.lke = "";
            this.gio_nhan.Location = new Point(416, 98);
            this.gio_nhan.Margin = new Padding(2, 3, 2, 3);
            this.gio_nhan.Name = "gio_nhan";
            this.gio_nhan.ReadOnly = true;
            this.gio_nhan.Size = new Size(102, 21);
            this.gio_nhan.TabIndex = 20;
            this.gio_nhan.ten = "";
            // 
            // ngay_nhan
            // 
            appearance18.TextHAlignAsString = "Center";
            this.ngay_nhan.Appearance = appearance18;
            this.ngay_nhan.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_nhan.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_nhan.f_sht_tkhao = "";
            this.ngay_nhan.f_tkhao = "";
            this.ngay_nhan.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_nhan.kieu_date = false;
            this.ngay_nhan.ktra = false;
            this.ngay_nhan.Location = new Point(259, 98);
            this.ngay_nhan.Name = "ngay_nhan";
            this.ngay_nhan.PromptChar = ' ';
            this.ngay_nhan.ReadOnly = true;
            this.ngay_nhan.Size = new Size(69, 20);
            this.ngay_nhan.TabIndex = 19;
            this.ngay_nhan.ten = "";
            this.ngay_nhan.Text = "30/07/2026";
            // 
            // dchi
            // 
            this.dchi.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dchi.Location = new Point(68, 128);
            this.dchi.Name = "dchi";
            this.dchi.ReadOnly = true;
            this.dchi.ScrollBars = ScrollBars.Vertical;
            this.dchi.Size = new Size(450, 22);
            this.dchi.TabIndex = 17;
            this.dchi.TextChanged += new EventHandler(this.dchi_TextChanged);
            // 
            // ngay_kh
            // 
            appearance19.TextHAlignAsString = "Center";
            this.ngay_kh.Appearance = appearance19;
            this.ngay_kh.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_kh.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_kh.f_sht_tkhao = "";
            this.ngay_kh.f_tkhao = "";
            this.ngay_kh.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_kh.kieu_date = false;
            this.ngay_kh.ktra = false;
            this.ngay_kh.Location = new Point(259, 34);
            this.ngay_kh.Name = "ngay_kh";
            this.ngay_kh.PromptChar = ' ';
            this.ngay_kh.ReadOnly = true;
            this.ngay_kh.Size = new Size(69, 20);
            this.ngay_kh.TabIndex = 15;
            this.ngay_kh.ten = "";
            this.ngay_kh.Text = "30/07/2026";
            // 
            // ngay_ht
            // 
            appearance20.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance20;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_ht.f_sht_tkhao = "";
            this.ngay_ht.f_tkhao = "";
            this.ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_ht.kieu_date = false;
            this.ngay_ht.ktra = false;
            this.ngay_ht.Location = new Point(245, 189);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.PromptChar = ' ';
            this.ngay_ht.Size = new Size(69, 20);
            this.ngay_ht.TabIndex = 2;
            this.ngay_ht.ten = "";
            this.ngay_ht.Text = "30/07/2026";
            this.ngay_ht.MaskChanged += this.ngay_ht_MaskChanged;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label16.Location = new Point(335, 33);
            this.label16.Margin = new Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(84, 17);
            this.label16.TabIndex = 437;
            this.label16.Text = "Khách hàng";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label15.Location = new Point(632, 607);
            this.label15.Margin = new Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(36, 17);
            this.label15.TabIndex = 436;
            this.label15.Text = "Tỉnh";
            this.label15.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label14.Location = new Point(1132, 9);
            this.label14.Margin = new Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(73, 17);
            this.label14.TabIndex = 435;
            this.label14.Text = "Trạng thái";
            this.label14.Click += new EventHandler(this.label14_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label11.Location = new Point(177, 326);
            this.label11.Margin = new Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(71, 15);
            this.label11.TabIndex = 431;
            this.label11.Text = "Tgian trả lời";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(335, 219);
            this.label10.Margin = new Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(41, 15);
            this.label10.TabIndex = 430;
            this.label10.Text = "Trả lời";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(-2, 326);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(65, 15);
            this.label9.TabIndex = 429;
            this.label9.Text = "T.gian hẹn";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(335, 326);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(56, 15);
            this.label8.TabIndex = 428;
            this.label8.Text = "Lý do tồn";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(0, 219);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(59, 15);
            this.label7.TabIndex = 427;
            this.label7.Text = "Khiếu nại";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(177, 101);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(66, 15);
            this.label5.TabIndex = 426;
            this.label5.Text = "Ngày nhận";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(520, 98);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(71, 15);
            this.label4.TabIndex = 425;
            this.label4.Text = "Người nhận";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(1, 128);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(45, 15);
            this.label2.TabIndex = 423;
            this.label2.Text = "Địa chỉ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(177, 33);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 15);
            this.label1.TabIndex = 422;
            this.label1.Text = "Ngày nhập";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(-1, 34);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(42, 15);
            this.label6.TabIndex = 421;
            this.label6.Text = "Số Bill";
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance21.BackColor = SystemColors.Window;
            appearance21.BorderColor = SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance21;
            this.gr_lke.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.CellActivation = Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "STT";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 40;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.CellActivation = Activation.NoEdit;
            appearance22.TextHAlignAsString = "Center";
            ultraGridColumn2.CellAppearance = appearance22;
            ultraGridColumn2.Header.Caption = "Số Bill";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 70;
            ultraGridColumn3.CellActivation = Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Ngày K.nại";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 81;
            ultraGridColumn4.CellActivation = Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Khách hàng";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 90;
            ultraGridColumn5.CellActivation = Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "Trạng thái";
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Width = 110;
            ultraGridColumn6.CellActivation = Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "Tỉnh";
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.Width = 14;
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.Caption = "Tên KH";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Width = 106;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            ultraGridBand1.Override.AllowUpdate = DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = SystemColors.Window;
            appearance23.BackColor2 = Color.White;
            appearance23.BackColorDisabled = Color.White;
            appearance23.BackColorDisabled2 = Color.White;
            appearance23.BorderColor = Color.White;
            appearance23.BorderColor2 = Color.White;
            appearance23.BorderColor3DBase = Color.White;
            appearance23.ForeColor = SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = SystemColors.Highlight;
            appearance24.ForeColor = SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.gr_lke.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            appearance25.BackColor = SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance26.BorderColor = Color.Silver;
            appearance26.TextTrimming = TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance26;
            this.gr_lke.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.None;
            this.gr_lke.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.Sorted;
            appearance27.BackColor = SystemColors.Control;
            appearance27.BackColor2 = SystemColors.ControlDark;
            appearance27.BackGradientAlignment = GradientAlignment.Element;
            appearance27.BackGradientStyle = GradientStyle.Horizontal;
            appearance27.BorderColor = SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gr_lke.DisplayLayout.Override.RowFilterAction = RowFilterAction.DisableFilteredOutRows;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ExtendFirstColumn;
            this.gr_lke.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            this.gr_lke.DisplayLayout.Override.TipStyleScroll = TipStyle.Show;
            this.gr_lke.DisplayLayout.Scrollbars = Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.gr_lke.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gr_lke.Location = new Point(926, 31);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new Size(422, 314);
            this.gr_lke.TabIndex = 22;
            this.gr_lke.UseOsThemes = DefaultableBoolean.False;
            this.gr_lke.InitializeLayout += new InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.ClickCell += new ClickCellEventHandler(this.gr_lke_ClickCell);
            // 
            // ma_tp
            // 
            appearance28.ForeColor = Color.MediumBlue;
            appearance28.TextHAlignAsString = "Center";
            this.ma_tp.Appearance = appearance28;
            this.ma_tp.CharacterCasing = CharacterCasing.Upper;
            this.ma_tp.f_sht_tkhao = "";
            this.ma_tp.f_tkhao = "";
            this.ma_tp.gchu = "";
            this.ma_tp.kt_loc = "/:";
            this.ma_tp.ktra = "";
            this.ma_tp.lke = "";
            this.ma_tp.Location = new Point(416, 64);
            this.ma_tp.Margin = new Padding(2, 3, 2, 3);
            this.ma_tp.Name = "ma_tp";
            this.ma_tp.ReadOnly = true;
            this.ma_tp.Size = new Size(102, 21);
            this.ma_tp.TabIndex = 457;
            this.ma_tp.ten = "";
            this.ma_tp.ValueChanged += new EventHandler(this.ma_tp_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label18.Location = new Point(335, 68);
            this.label18.Margin = new Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(67, 15);
            this.label18.TabIndex = 458;
            this.label18.Text = "Tuyến phát";
            // 
            // bill_dtac
            // 
            appearance29.ForeColor = Color.MediumBlue;
            appearance29.TextHAlignAsString = "Center";
            this.bill_dtac.Appearance = appearance29;
            this.bill_dtac.CharacterCasing = CharacterCasing.Upper;
            this.bill_dtac.f_sht_tkhao = "";
            this.bill_dtac.f_tkhao = "";
            this.bill_dtac.gchu = "";
            this.bill_dtac.kt_loc = "/:";
            this.bill_dtac.ktra = "";
            this.bill_dtac.lke = "";
            this.bill_dtac.Location = new Point(68, 64);
            this.bill_dtac.Margin = new Padding(2, 3, 2, 3);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new Size(103, 21);
            this.bill_dtac.TabIndex = 459;
            this.bill_dtac.ten = "";
            this.bill_dtac.Leave += new EventHandler(this.Bill_dtac_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label20.Location = new Point(0, 65);
            this.label20.Margin = new Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(63, 15);
            this.label20.TabIndex = 460;
            this.label20.Text = "Bill đối tác";
            // 
            // so_hieu
            // 
            this.so_hieu.f_sht_tkhao = "";
            this.so_hieu.f_tkhao = "";
            this.so_hieu.ktc = "C";
            this.so_hieu.Location = new Point(68, 31);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new Size(103, 21);
            this.so_hieu.TabIndex = 0;
            this.so_hieu.Leave += new EventHandler(this.so_hieu_Leave);
            // 
            // ten_bke_di
            // 
            appearance30.ForeColor = Color.MediumBlue;
            appearance30.TextHAlignAsString = "Center";
            this.ten_bke_di.Appearance = appearance30;
            this.ten_bke_di.CharacterCasing = CharacterCasing.Upper;
            this.ten_bke_di.f_sht_tkhao = "";
            this.ten_bke_di.f_tkhao = "";
            this.ten_bke_di.gchu = "";
            this.ten_bke_di.kt_loc = "/:";
            this.ten_bke_di.ktra = "";
            this.ten_bke_di.lke = "";
            this.ten_bke_di.Location = new Point(595, 65);
            this.ten_bke_di.Margin = new Padding(2, 3, 2, 3);
            this.ten_bke_di.Name = "ten_bke_di";
            this.ten_bke_di.ReadOnly = true;
            this.ten_bke_di.Size = new Size(89, 21);
            this.ten_bke_di.TabIndex = 461;
            this.ten_bke_di.ten = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label21.Location = new Point(523, 67);
            this.label21.Margin = new Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new Size(65, 15);
            this.label21.TabIndex = 462;
            this.label21.Text = "Bảng kê đi";
            // 
            // tinh
            // 
            appearance31.ForeColor = Color.MediumBlue;
            appearance31.TextHAlignAsString = "Center";
            this.tinh.Appearance = appearance31;
            this.tinh.CharacterCasing = CharacterCasing.Upper;
            this.tinh.f_sht_tkhao = "";
            this.tinh.f_tkhao = "";
            this.tinh.gchu = "";
            this.tinh.kt_loc = "/:";
            this.tinh.ktra = "";
            this.tinh.lke = "";
            this.tinh.Location = new Point(595, 32);
            this.tinh.Margin = new Padding(2, 3, 2, 3);
            this.tinh.Name = "tinh";
            this.tinh.ReadOnly = true;
            this.tinh.Size = new Size(89, 21);
            this.tinh.TabIndex = 463;
            this.tinh.ten = "";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label22.Location = new Point(522, 34);
            this.label22.Margin = new Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new Size(58, 15);
            this.label22.TabIndex = 464;
            this.label22.Text = "Tỉnh phát";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label23.Location = new Point(177, 67);
            this.label23.Margin = new Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(48, 15);
            this.label23.TabIndex = 465;
            this.label23.Text = "Ngày đi";
            // 
            // ngay_kt
            // 
            appearance32.TextHAlignAsString = "Center";
            this.ngay_kt.Appearance = appearance32;
            this.ngay_kt.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_kt.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_kt.f_sht_tkhao = "";
            this.ngay_kt.f_tkhao = "";
            this.ngay_kt.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_kt.kieu_date = false;
            this.ngay_kt.ktra = false;
            this.ngay_kt.Location = new Point(259, 67);
            this.ngay_kt.Name = "ngay_kt";
            this.ngay_kt.PromptChar = ' ';
            this.ngay_kt.ReadOnly = true;
            this.ngay_kt.Size = new Size(69, 20);
            this.ngay_kt.TabIndex = 466;
            this.ngay_kt.ten = "";
            this.ngay_kt.Text = "30/07/2026";
            this.ngay_kt.MaskChanged += this.ngay1_MaskChanged;
            // 
            // gchu_kh
            // 
            this.gchu_kh.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gchu_kh.Location = new Point(747, 31);
            this.gchu_kh.Name = "gchu_kh";
            this.gchu_kh.ReadOnly = true;
            this.gchu_kh.ScrollBars = ScrollBars.Vertical;
            this.gchu_kh.Size = new Size(174, 22);
            this.gchu_kh.TabIndex = 467;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label24.Location = new Point(688, 35);
            this.label24.Margin = new Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new Size(49, 15);
            this.label24.TabIndex = 468;
            this.label24.Text = "Ghi chú";
            // 
            // gchu_kt
            // 
            this.gchu_kt.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gchu_kt.Location = new Point(747, 64);
            this.gchu_kt.Name = "gchu_kt";
            this.gchu_kt.ReadOnly = true;
            this.gchu_kt.ScrollBars = ScrollBars.Vertical;
            this.gchu_kt.Size = new Size(174, 22);
            this.gchu_kt.TabIndex = 469;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label25.Location = new Point(688, 68);
            this.label25.Margin = new Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new Size(49, 15);
            this.label25.TabIndex = 470;
            this.label25.Text = "Ghi chú";
            // 
            // gchu_phat
            // 
            this.gchu_phat.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gchu_phat.Location = new Point(747, 97);
            this.gchu_phat.Name = "gchu_phat";
            this.gchu_phat.ReadOnly = true;
            this.gchu_phat.ScrollBars = ScrollBars.Vertical;
            this.gchu_phat.Size = new Size(174, 22);
            this.gchu_phat.TabIndex = 471;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label26.Location = new Point(688, 101);
            this.label26.Margin = new Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new Size(49, 15);
            this.label26.TabIndex = 472;
            this.label26.Text = "Ghi chú";
            // 
            // dr_tt
            // 
            this.dr_tt.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dr_tt.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            valueListItem4.CheckState = CheckState.Checked;
            valueListItem4.DataValue = "1";
            valueListItem4.DisplayText = "Chưa xử lý";
            valueListItem5.DataValue = "2";
            valueListItem5.DisplayText = "Đã xử lý";
            this.dr_tt.Items.AddRange(new ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.dr_tt.kieu = null;
            this.dr_tt.Location = new Point(68, 186);
            this.dr_tt.Name = "dr_tt";
            this.dr_tt.Size = new Size(104, 25);
            this.dr_tt.TabIndex = 1;
            this.dr_tt.ten = "";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label27.Location = new Point(-2, 188);
            this.label27.Margin = new Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new Size(73, 17);
            this.label27.TabIndex = 474;
            this.label27.Text = "Trạng thái";
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new UltraDataRow(new object[0])});
            // 
            // gr_dinhvi
            // 
            this.gr_dinhvi.DataSource = this.ultraDataSource2;
            appearance33.BackColor = SystemColors.Window;
            appearance33.BorderColor = SystemColors.InactiveCaption;
            this.gr_dinhvi.DisplayLayout.Appearance = appearance33;
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn9.Width = 27;
            ultraGridColumn10.Header.Caption = "Ngày";
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn10.Width = 122;
            ultraGridColumn11.Header.Caption = "Trạng thái";
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn11.Width = 203;
            ultraGridColumn12.Header.Caption = "Người nhận";
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn12.Width = 137;
            ultraGridColumn13.Header.Caption = "Ghi chú";
            ultraGridColumn13.Header.VisiblePosition = 5;
            ultraGridColumn13.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn13.Width = 251;
            ultraGridColumn14.Header.Caption = "Bưu cục";
            ultraGridColumn14.Header.VisiblePosition = 3;
            ultraGridColumn14.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn14.Width = 132;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
            ultraGridBand2.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            this.gr_dinhvi.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_dinhvi.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gr_dinhvi.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gr_dinhvi.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance34.BackColor = SystemColors.ActiveBorder;
            appearance34.BackColor2 = SystemColors.ControlDark;
            appearance34.BackGradientStyle = GradientStyle.Vertical;
            appearance34.BorderColor = SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.GroupByBox.Appearance = appearance34;
            appearance35.ForeColor = SystemColors.GrayText;
            this.gr_dinhvi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance35;
            this.gr_dinhvi.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance36.BackColor = SystemColors.ControlLightLight;
            appearance36.BackColor2 = SystemColors.Control;
            appearance36.BackGradientStyle = GradientStyle.Horizontal;
            appearance36.ForeColor = SystemColors.GrayText;
            this.gr_dinhvi.DisplayLayout.GroupByBox.PromptAppearance = appearance36;
            this.gr_dinhvi.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_dinhvi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance37.BackColor = SystemColors.Window;
            appearance37.ForeColor = SystemColors.ControlText;
            this.gr_dinhvi.DisplayLayout.Override.ActiveCellAppearance = appearance37;
            appearance38.BackColor = SystemColors.Highlight;
            appearance38.ForeColor = SystemColors.HighlightText;
            this.gr_dinhvi.DisplayLayout.Override.ActiveRowAppearance = appearance38;
            this.gr_dinhvi.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            this.gr_dinhvi.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.gr_dinhvi.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance39.BackColor = SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.Override.CardAreaAppearance = appearance39;
            appearance40.BorderColor = Color.Silver;
            appearance40.TextTrimming = TextTrimming.EllipsisCharacter;
            this.gr_dinhvi.DisplayLayout.Override.CellAppearance = appearance40;
            this.gr_dinhvi.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gr_dinhvi.DisplayLayout.Override.CellPadding = 0;
            appearance41.BackColor = SystemColors.Control;
            appearance41.BackColor2 = SystemColors.ControlDark;
            appearance41.BackGradientAlignment = GradientAlignment.Element;
            appearance41.BackGradientStyle = GradientStyle.Horizontal;
            appearance41.BorderColor = SystemColors.Window;
            this.gr_dinhvi.DisplayLayout.Override.GroupByRowAppearance = appearance41;
            appearance42.TextHAlignAsString = "Left";
            this.gr_dinhvi.DisplayLayout.Override.HeaderAppearance = appearance42;
            this.gr_dinhvi.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gr_dinhvi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance43.BackColor = SystemColors.Window;
            appearance43.BorderColor = Color.Silver;
            this.gr_dinhvi.DisplayLayout.Override.RowAppearance = appearance43;
            this.gr_dinhvi.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gr_dinhvi.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.gr_dinhvi.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.gr_dinhvi.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            appearance44.BackColor = SystemColors.ControlLight;
            this.gr_dinhvi.DisplayLayout.Override.TemplateAddRowAppearance = appearance44;
            this.gr_dinhvi.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.gr_dinhvi.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gr_dinhvi.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gr_dinhvi.Location = new Point(6, 344);
            this.gr_dinhvi.Name = "gr_dinhvi";
            this.gr_dinhvi.Size = new Size(914, 190);
            this.gr_dinhvi.TabIndex = 475;
            this.gr_dinhvi.Text = "ultraGrid2";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label28.Location = new Point(3, 157);
            this.label28.Margin = new Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new Size(49, 15);
            this.label28.TabIndex = 477;
            this.label28.Text = "K.lượng";
            // 
            // tt_phat
            // 
            this.tt_phat.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tt_phat.Location = new Point(68, 94);
            this.tt_phat.Name = "tt_phat";
            this.tt_phat.ReadOnly = true;
            this.tt_phat.ScrollBars = ScrollBars.Vertical;
            this.tt_phat.Size = new Size(103, 22);
            this.tt_phat.TabIndex = 478;
            // 
            // ten
            // 
            this.ten.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ten.Location = new Point(595, 125);
            this.ten.Name = "ten";
            this.ten.ReadOnly = true;
            this.ten.ScrollBars = ScrollBars.Vertical;
            this.ten.Size = new Size(326, 22);
            this.ten.TabIndex = 479;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label29.Location = new Point(519, 130);
            this.label29.Margin = new Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new Size(74, 15);
            this.label29.TabIndex = 480;
            this.label29.Text = "Tên theo bill";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label30.Location = new Point(180, 158);
            this.label30.Margin = new Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new Size(33, 15);
            this.label30.TabIndex = 482;
            this.label30.Text = "COD";
            // 
            // cod
            // 
            appearance45.ForeColor = Color.MediumBlue;
            appearance45.TextHAlignAsString = "Center";
            this.cod.Appearance = appearance45;
            this.cod.CharacterCasing = CharacterCasing.Upper;
            this.cod.f_sht_tkhao = "";
            this.cod.f_tkhao = "";
            this.cod.gchu = "";
            this.cod.kt_loc = "/:";
            this.cod.ktra = "";
            this.cod.lke = "";
            this.cod.Location = new Point(245, 155);
            this.cod.Margin = new Padding(2, 3, 2, 3);
            this.cod.Name = "cod";
            this.cod.ReadOnly = true;
            this.cod.Size = new Size(69, 21);
            this.cod.TabIndex = 481;
            this.cod.ten = "";
            // 
            // btnchonanh
            // 
            this.btnchonanh.ButtonStyle = UIElementButtonStyle.Office2007RibbonButton;
            this.btnchonanh.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnchonanh.Location = new Point(592, 320);
            this.btnchonanh.Name = "btnchonanh";
            this.btnchonanh.Size = new Size(81, 20);
            this.btnchonanh.TabIndex = 487;
            this.btnchonanh.Text = "Chọn ảnh";
            this.btnchonanh.Click += new EventHandler(this.btnchonanh_Click);
            // 
            // txtfileupload
            // 
            this.txtfileupload.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtfileupload.Location = new Point(670, 323);
            this.txtfileupload.Name = "txtfileupload";
            this.txtfileupload.ScrollBars = ScrollBars.Vertical;
            this.txtfileupload.Size = new Size(177, 22);
            this.txtfileupload.TabIndex = 488;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ptbimage);
            this.panel1.Location = new Point(595, 151);
            this.panel1.Margin = new Padding(2, 2, 2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(326, 167);
            this.panel1.TabIndex = 489;
            // 
            // ptbimage
            // 
            this.ptbimage.Location = new Point(17, 10);
            this.ptbimage.Margin = new Padding(2, 2, 2, 2);
            this.ptbimage.Name = "ptbimage";
            this.ptbimage.Size = new Size(292, 149);
            this.ptbimage.SizeMode = PictureBoxSizeMode.Zoom;
            this.ptbimage.TabIndex = 483;
            this.ptbimage.TabStop = false;
            this.ptbimage.Click += new EventHandler(this.ptbimage_Click);
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18});
            this.ultraDataSource3.Rows.AddRange(new object[] {
            new UltraDataRow(new object[0])});
            // 
            // dr_kieu
            // 
            appearance46.BackColor = SystemColors.Window;
            appearance46.BorderColor = SystemColors.InactiveCaption;
            this.dr_kieu.DisplayLayout.Appearance = appearance46;
            this.dr_kieu.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.dr_kieu.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance47.BackColor = SystemColors.ActiveBorder;
            appearance47.BackColor2 = SystemColors.ControlDark;
            appearance47.BackGradientStyle = GradientStyle.Vertical;
            appearance47.BorderColor = SystemColors.Window;
            this.dr_kieu.DisplayLayout.GroupByBox.Appearance = appearance47;
            appearance48.ForeColor = SystemColors.GrayText;
            this.dr_kieu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance48;
            this.dr_kieu.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance49.BackColor = SystemColors.ControlLightLight;
            appearance49.BackColor2 = SystemColors.Control;
            appearance49.BackGradientStyle = GradientStyle.Horizontal;
            appearance49.ForeColor = SystemColors.GrayText;
            this.dr_kieu.DisplayLayout.GroupByBox.PromptAppearance = appearance49;
            this.dr_kieu.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kieu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance50.BackColor = SystemColors.Window;
            appearance50.ForeColor = SystemColors.ControlText;
            this.dr_kieu.DisplayLayout.Override.ActiveCellAppearance = appearance50;
            appearance51.BackColor = SystemColors.Highlight;
            appearance51.ForeColor = SystemColors.HighlightText;
            this.dr_kieu.DisplayLayout.Override.ActiveRowAppearance = appearance51;
            this.dr_kieu.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.dr_kieu.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance52.BackColor = SystemColors.Window;
            this.dr_kieu.DisplayLayout.Override.CardAreaAppearance = appearance52;
            appearance53.BorderColor = Color.Silver;
            appearance53.TextTrimming = TextTrimming.EllipsisCharacter;
            this.dr_kieu.DisplayLayout.Override.CellAppearance = appearance53;
            this.dr_kieu.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.dr_kieu.DisplayLayout.Override.CellPadding = 0;
            appearance54.BackColor = SystemColors.Control;
            appearance54.BackColor2 = SystemColors.ControlDark;
            appearance54.BackGradientAlignment = GradientAlignment.Element;
            appearance54.BackGradientStyle = GradientStyle.Horizontal;
            appearance54.BorderColor = SystemColors.Window;
            this.dr_kieu.DisplayLayout.Override.GroupByRowAppearance = appearance54;
            appearance55.TextHAlignAsString = "Left";
            this.dr_kieu.DisplayLayout.Override.HeaderAppearance = appearance55;
            this.dr_kieu.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.dr_kieu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance56.BackColor = SystemColors.Window;
            appearance56.BorderColor = Color.Silver;
            this.dr_kieu.DisplayLayout.Override.RowAppearance = appearance56;
            this.dr_kieu.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance57.BackColor = SystemColors.ControlLight;
            this.dr_kieu.DisplayLayout.Override.TemplateAddRowAppearance = appearance57;
            this.dr_kieu.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.dr_kieu.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.dr_kieu.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.dr_kieu.DisplayMember = "ma";
            this.dr_kieu.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dr_kieu.Location = new Point(764, 596);
            this.dr_kieu.Name = "dr_kieu";
            this.dr_kieu.Size = new Size(28, 32);
            this.dr_kieu.TabIndex = 494;
            this.dr_kieu.ValueMember = "ma";
            this.dr_kieu.Visible = false;
            // 
            // gr_bstt
            // 
            this.gr_bstt.DataSource = this.ultraDataSource3;
            appearance58.BackColor = SystemColors.Window;
            appearance58.BorderColor = SystemColors.InactiveCaption;
            this.gr_bstt.DisplayLayout.Appearance = appearance58;
            this.gr_bstt.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.CellActivation = Activation.NoEdit;
            ultraGridColumn15.Header.Caption = "STT";
            ultraGridColumn15.Header.VisiblePosition = 0;
            ultraGridColumn15.Width = 40;
            ultraGridColumn16.Header.VisiblePosition = 3;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.Caption = "Thông tin bố sung";
            ultraGridColumn17.Header.VisiblePosition = 2;
            ultraGridColumn17.Width = 200;
            ultraGridColumn18.Header.Caption = "Kiểu";
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.Width = 70;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            ultraGridBand3.Override.AllowUpdate = DefaultableBoolean.True;
            this.gr_bstt.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_bstt.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gr_bstt.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_bstt.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.AlignWithDataRows;
            this.gr_bstt.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_bstt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = SystemColors.Window;
            appearance59.BackColor2 = Color.White;
            appearance59.BackColorDisabled = Color.White;
            appearance59.BackColorDisabled2 = Color.White;
            appearance59.BorderColor = Color.White;
            appearance59.BorderColor2 = Color.White;
            appearance59.BorderColor3DBase = Color.White;
            appearance59.ForeColor = SystemColors.ControlText;
            this.gr_bstt.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = SystemColors.Highlight;
            appearance60.ForeColor = SystemColors.HighlightText;
            this.gr_bstt.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.gr_bstt.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.gr_bstt.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.gr_bstt.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this.gr_bstt.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            appearance61.BackColor = SystemColors.Window;
            this.gr_bstt.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = Color.Silver;
            appearance62.TextTrimming = TextTrimming.EllipsisCharacter;
            this.gr_bstt.DisplayLayout.Override.CellAppearance = appearance62;
            this.gr_bstt.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gr_bstt.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.None;
            this.gr_bstt.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.Sorted;
            appearance63.BackColor = SystemColors.Control;
            appearance63.BackColor2 = SystemColors.ControlDark;
            appearance63.BackGradientAlignment = GradientAlignment.Element;
            appearance63.BackGradientStyle = GradientStyle.Horizontal;
            appearance63.BorderColor = SystemColors.Window;
            this.gr_bstt.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            this.gr_bstt.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.gr_bstt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gr_bstt.DisplayLayout.Override.RowFilterAction = RowFilterAction.DisableFilteredOutRows;
            this.gr_bstt.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ExtendFirstColumn;
            this.gr_bstt.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.gr_bstt.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.gr_bstt.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.gr_bstt.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.gr_bstt.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            this.gr_bstt.DisplayLayout.Override.TipStyleScroll = TipStyle.Show;
            this.gr_bstt.DisplayLayout.Scrollbars = Scrollbars.Vertical;
            this.gr_bstt.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gr_bstt.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.gr_bstt.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gr_bstt.Location = new Point(926, 350);
            this.gr_bstt.Name = "gr_bstt";
            this.gr_bstt.Size = new Size(422, 184);
            this.gr_bstt.TabIndex = 495;
            this.gr_bstt.UseOsThemes = DefaultableBoolean.False;
            this.gr_bstt.KeyDown += new KeyEventHandler(this.gr_bstt_KeyDown);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label31.Location = new Point(343, 161);
            this.label31.Margin = new Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new Size(66, 15);
            this.label31.TabIndex = 496;
            this.label31.Text = "Đ.thoại gửi";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label32.Location = new Point(336, 190);
            this.label32.Margin = new Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new Size(77, 15);
            this.label32.TabIndex = 497;
            this.label32.Text = "Đ.thoại nhận";
            // 
            // txtdt_gui
            // 
            this.txtdt_gui.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtdt_gui.Location = new Point(413, 158);
            this.txtdt_gui.Name = "txtdt_gui";
            this.txtdt_gui.ScrollBars = ScrollBars.Vertical;
            this.txtdt_gui.Size = new Size(172, 22);
            this.txtdt_gui.TabIndex = 498;
            // 
            // txtdt_nhan
            // 
            this.txtdt_nhan.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtdt_nhan.Location = new Point(413, 188);
            this.txtdt_nhan.Name = "txtdt_nhan";
            this.txtdt_nhan.ScrollBars = ScrollBars.Vertical;
            this.txtdt_nhan.Size = new Size(172, 22);
            this.txtdt_nhan.TabIndex = 499;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.linkLabel1.Location = new Point(872, 326);
            this.linkLabel1.Margin = new Padding(2, 0, 2, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(56, 17);
            this.linkLabel1.TabIndex = 500;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Tải ảnh";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // frmKhieunai
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1028, 560);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.txtdt_nhan);
            this.Controls.Add(this.txtdt_gui);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.gr_bstt);
            this.Controls.Add(this.dr_kieu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtfileupload);
            this.Controls.Add(this.btnchonanh);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.ten);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.tt_phat);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.gr_dinhvi);
            this.Controls.Add(this.dr_tt);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.gchu_phat);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.gchu_kt);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.gchu_kh);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.ngay_kt);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.tinh);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.ten_bke_di);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.ma_tp);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.ma_tinh);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.nd_tloi);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.ngay_d);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.nut1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.kluong);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.nguoi_nhan);
            this.Controls.Add(this.tgian_tloi);
            this.Controls.Add(this.tgian_hen);
            this.Controls.Add(this.lydo_ton);
            this.Controls.Add(this.btnxoa);
            this.Controls.Add(this.btnluu);
            this.Controls.Add(this.nd_kn);
            this.Controls.Add(this.gio_nhan);
            this.Controls.Add(this.ngay_nhan);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.ngay_kh);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.gr_lke);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmKhieunai";
            this.Text = "Thông tin khiếu nại";
            this.Load += new EventHandler(this.frmKhieunai_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_tp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_bke_di)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dinhvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbimage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bstt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
