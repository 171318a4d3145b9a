/*
 * Form for entering and listing request records. On Load it sizes itself to the primary screen,
 * fills the customer, assignee and two filter drop-downs, then lists the requests for the date in
 * ngay_c through P_LKE. Clicking a grid row copies that row into the editor fields, including
 * so_id. Save ('N') and delete ('X') pass so_id and the field values to stored procedures and read
 * a status code from the first returned row. A success status reloads the list and clears the
 * editor through P_MOI. Changing the date, assignee or status filter also reloads the list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using ClosedXML.Excel;
namespace transporter.Forms.KT
{
    public partial class bke_kh_temp_yc : Cthuvien.fnhap
    {
        /// <summary>
        /// Customer code shared between P_LKE, which empties it on every reload, and ktra_kh, which
        /// sets it from a grid cell.
        /// </summary>
        string b_ma_kh = "";

        public bke_kh_temp_yc()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilds the grid from the stored procedure, using the date in ngay_c and the two filter
        /// drop-downs as parameters.
        /// </summary>
        private void P_LKE()
        {
            int ngay_ct1 = chuyen.CNG_SO(ngay_c.Text);
            string buuta = "0";
            // If a filter drop-down has no Value, the ToString call throws; the catch keeps the
            // default "0", the same code as the "Chọn tất" row in both filter lists.
            try
            {
                buuta = dr_buuta.Value.ToString();
            }
            catch
            {

            }
            string trang_thai = "0";
            try
            {

                trang_thai = dr_trangthai.Value.ToString();
            }
            catch
            {

            }

            se.se_nsd Nsd_hien_hanh = se.Fse_KTRA();

            String sql_stt = "CPN_BP_KH_NH_TEMP_YC_XL_MOI_3";
            b_ma_kh = "";
            DataTable v_dt = dbsql.Fdt_LKE(new object[] { ngay_ct1, buuta, trang_thai }, sql_stt);

            // The stt column is overwritten with a 1-based row number, so three returned rows show
            // 1, 2, 3 whatever the procedure put there.
            for (int i = 0; i < v_dt.Rows.Count; i++)
            {
                v_dt.Rows[i]["stt"] = i + 1;

            }
            // The result table goes to bang.bang_ultra together with the grid's data source, and
            // the grid is then bound to that source again.
            bang.bang_ultra(ref ultraDataSource1, v_dt);
            this.gr_lke.DataSource = ultraDataSource1;
        }
        /// <summary>
        /// Fills the status filter with six fixed code/label pairs. Code "0" is selected so the
        /// first listing is not filtered by status.
        /// </summary>
        private void Get_trang_thai1()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows[0]["ma"] = "0";
            dt.Rows[0]["ten"] = "Chọn tất";
            dt.Rows.Add();
            dt.Rows[1]["ma"] = "1";
            dt.Rows[1]["ten"] = "Đã phân công đi lấy";
            dt.Rows.Add();
            dt.Rows[2]["ma"] = "2";
            dt.Rows[2]["ten"] = "Xác nhận đi lấy";
            dt.Rows.Add();
            dt.Rows[3]["ma"] = "3";
            dt.Rows[3]["ten"] = "Chưa lấy hàng";
            dt.Rows.Add();
            dt.Rows[4]["ma"] = "4";
            dt.Rows[4]["ten"] = "Đã lấy hàng";
            dt.Rows.Add();
            dt.Rows[5]["ma"] = "5";
            dt.Rows[5]["ten"] = "Từ chối lấy hàng";
            dr_trangthai.DataSource = dt;
            dr_trangthai.DisplayMember = "ten";
            dr_trangthai.ValueMember = "ma";
            dr_trangthai.Value = "0";
        }
        private string bang_xml(DataTable dt)
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            dt.WriteXml(writer, System.Data.XmlWriteMode.IgnoreSchema);
            string result = writer.ToString();
            result = result.Replace("    <", "<");
            result = result.Replace("  <", "<");
            result = result.Replace("\r\n", "");
            return result;
        }
        /// <summary>
        /// Sends the editor fields with action 'N' and the current so_id. The procedure's first-row
        /// trang_thai decides the outcome: "1" is success and "5" is refused. Any other value shows
        /// nothing.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            var Nsd_hien_hanh = se.Fse_KTRA();
            int ngay_ct1 = chuyen.CNG_SO(ngay_c.Text);

            string ma_kh1 = ma_kh.Value.ToString();
            string ma_bta = ma_dtac.Value.ToString();

            string nd2 = nd_yc.Text;
            string nd_tloi2 = nd_tl.Text;
            string dchi_kho2 = txtdchi_kho.Text;
            // Thousands separators are stripped before parsing. For example, "1,200" and "1.200"
            // both become "1200", which gives 1200.
            string sdso_luong = so_luong.Value.ToString().Replace(",", "").Replace(".", "");
            // Defaults to a quantity of 1 when the field is empty after stripping.
            int so_luong2 = 1;
            if (sdso_luong != "")
            {
                so_luong2 = int.Parse(sdso_luong);
            }
            // The status sent on save is always "0". The hidden trang_thai drop-down is filled
            // from the grid but is not read here.
            string t_thai = "0";

            object[] v_obj = new object[] { 'N', so_id.Text, ma_kh1, ma_bta, ngay_ct1,
                nd2, t_thai, so_luong2, nd_tloi2, dchi_kho2
            };

            DataTable v_dt_ban_hang = dbsql.Fdt_LKE(v_obj, "CPN_BP_KH_YC_NH_1");

            // Expects the procedure to return at least one row that has a trang_thai column.
            if (v_dt_ban_hang.Rows[0]["trang_thai"].ToString() == "1")
            {
                MessageBox.Show("Lưu số liệu thành công!");
                // After a successful save, one delimiter-joined string is passed to the API
                // helper. It holds the assigned code, the session's ma_dvi and a message that
                // includes the customer code.
                api.P_CALL_API_APP("http://notify.example/api/thinItems/TBPLBT❖" +
                    ma_bta + "❖" + Nsd_hien_hanh.ma_dvi + "❖Yêu cầu lấy hàng❖" +
                            "Bạn được phân công đi lấy hàng của khách " +
                              ma_kh1 + "❖XacNhanDiLayView❖id_user");
                // The list is reloaded before P_MOI resets so_id, so the saved row appears in the
                // grid with the form ready for a new entry.
                P_LKE();
                P_MOI();
            }
            else if (v_dt_ban_hang.Rows[0]["trang_thai"].ToString() == "5")
            {
                MessageBox.Show("Không sửa yêu cầu bưu tá đã xác nhận!");
            }


        }
        /// <summary>
        /// Works on a copy of the session customer table, so the columns dropped here stay in
        /// se.b_dt_ma_kh for other forms.
        /// </summary>
        protected void Get_KH()
        {
            DataTable dt = se.b_dt_ma_kh.Copy();

            bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau" });
            bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
            this.ma_kh.DataSource = dt;
            this.ma_kh.DisplayMember = "ten_tat";
            this.ma_kh.ValueMember = "ma";
            // Preselects the first customer when the list is not empty. Any failure while setting
            // the value is ignored and leaves the drop-down unselected.
            try
            {
                if (dt.Rows.Count > 0)
                {
                    this.ma_kh.Value = dt.Rows[0]["ma"].ToString();
                    this.ma_kh.Text = dt.Rows[0]["ten_tat"].ToString();

                }
            }
            catch { }
        }
        /// <summary>
        /// Sets so_id back to "0" and clears the request and reply texts. The quantity is reset to
        /// 1 and the hidden status to "0". The customer, address and assignee fields keep their
        /// values.
        /// </summary>
        protected void P_MOI()
        {
            this.ma_kh.Focus();
            this.so_id.Text = "0";
            nd_yc.Text = "";
            nd_tl.Text = "";
            so_luong.Value = "1";
            trang_thai.Value = "0";
        }
        /// <summary>
        /// Lists assignees from BP_MA_BCUOC_DT_MOI and preselects the first one when any rows come
        /// back.
        /// </summary>
        protected void Get_Dtac()
        {
            DataTable dt = dbsql.Fdt_LKE("BP_MA_BCUOC_DT_MOI");
            this.ma_dtac.DataSource = dt;
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.ValueMember = "ma";
            if (dt.Rows.Count > 0)
            {
                this.ma_dtac.Value = dt.Rows[0]["ma"].ToString();
            }
        }
        /// <summary>
        /// Builds the assignee filter from the same procedure as Get_Dtac but with a "0" row first.
        /// Each procedure row i therefore lands at index i + 1; for example, the procedure's row 0
        /// becomes row 1.
        /// </summary>
        protected void Get_tuyenphat() {

            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ma", typeof(string));
            dt1.Columns.Add("ten", typeof(string));
            dt1.Rows.Add();
            dt1.Rows[0]["ma"] = "0";
            dt1.Rows[0]["ten"] = "Chọn tất";
            DataTable dt = dbsql.Fdt_LKE("BP_MA_BCUOC_DT_MOI");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt1.Rows.Add();

                    dt1.Rows[i + 1]["ma"] = dt.Rows[i]["ma"].ToString();
                    dt1.Rows[i + 1]["ten"] = dt.Rows[i]["ten"].ToString();

                }
            }
            dr_buuta.DataSource = dt1;
            dr_buuta.DisplayMember = "ten";
            dr_buuta.ValueMember = "ma";
            if (dt1.Rows.Count > 0)
            {
                this.dr_buuta.Value = "0";
            }
        }
        /// <summary>
        /// Fills the hidden trang_thai drop-down with codes "0" and "1".
        /// </summary>
        protected void Get_Trang_thai()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows.Add();
            dt.Rows.Add();
            dt.Rows[0][0] = "0";
            dt.Rows[0][1] = "Chưa xác nhận";


            dt.Rows[1][0] = "1";
            dt.Rows[1][1] = "Đã xác nhận";

            this.trang_thai.DataSource = dt;
            this.trang_thai.DisplayMember = "ten";
            this.trang_thai.ValueMember = "ma";
            trang_thai.Value = 0;
        }


        /// <summary>
        /// Scales and sizes the form to the primary screen, loads every lookup list and then lists
        /// the requests.
        /// </summary>
        private void bke_kh_temp_yc_Load(object sender, EventArgs e)
        {

            int screenHeight1 = Screen.PrimaryScreen.Bounds.Height;
            int hi1 = this.Height;
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                
                
                // The width factor is screen width × 1351/1366 / 1364, and the height factor is 1.
                // For a 1920-pixel screen this gives about 1.392.
                var scaleWidth = ((float)Screen.PrimaryScreen.Bounds.Width) * (((float.Parse("1366")) - 15) / float.Parse("1366") / (float.Parse("1364")));
                var scaleHeight = ((float)Screen.PrimaryScreen.Bounds.Height) / float.Parse("595");
                System.Drawing.SizeF scale1 = new System.Drawing.SizeF((float)scaleWidth, (float)(1));
                this.Scale(scale1);
            }
            else
            {
                float wi2 = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * float.Parse("1351") / float.Parse("1366") / float.Parse("1364");
                float hi2 = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("8") / float.Parse("10") / float.Parse("595");
                // Narrower screens use Cthuvien.form.P_KTHUOC with a 1364 × 603 base size instead
                // of Scale.
                Cthuvien.form.P_KTHUOC(this, float.Parse("1364"), float.Parse("603"));
            }

            int cao = Screen.PrimaryScreen.Bounds.Height;
            int hi = this.Height;
            int rong = Screen.PrimaryScreen.Bounds.Width;
            int wi = this.Width;
            // Because hi equals the current Height, the result is the screen height minus 105
            // below 800 pixels, or minus 95 otherwise. For example, a 768-pixel screen gives a
            // height of 663.
            if (cao < 800)
            {
                this.Height = this.Height + (cao - hi - 105);

            }
            else
            {
                this.Height = this.Height + (cao - hi - 95);
            }
            // Each band sets the width to the screen width minus a margin. For example, 1366 falls
            // in the 1360–1599 band and gives 1341. Widths from 1900 to 1919 match no band and
            // keep the scaled width.
            if (rong >= 1920)
            {
                this.Width = this.Width + (rong - wi - 5);
            }
            if ((rong < 1900) & (rong >= 1600))
            {
                this.Width = this.Width + (rong - wi - 10);
            }
            if ((rong >= 1360) & (rong < 1600))
            {
                this.Width = this.Width + (rong - wi - 25);
            }
            if ((rong < 1360) & (rong >= 1028))
            {
                this.Width = this.Width + (rong - wi - 45);
            }
            if (rong < 1028)
            {
                this.Width = this.Width + (rong - wi - 75);
            }

            this.Top = 0;
            this.Left = 0;
            this.ma_kh.Focus();
            so_luong.Value = "1";
            // The filter drop-downs are given their "0" defaults before P_LKE runs, so the first
            // listing covers every assignee and status.
            Get_KH();
            Get_Dtac();
            Get_Trang_thai();
            Get_trang_thai1();
            Get_tuyenphat();
            P_LKE();

        }

        /// <summary>
        /// Enter in the date field reloads the list and moves to the customer field. ngay_c_Leave
        /// does the same when focus leaves.
        /// </summary>
        private void ngay_c_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
                ma_kh.Focus();
            }
        }

        private void ngay_c_TextChanged(object sender, EventArgs e)
        {
           
            P_LKE();
        }

        /// <summary>
        /// On Enter, looks up the chosen customer and fills the warehouse address and assignee from
        /// the first result row. If no row comes back, the catch leaves both fields as they were.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var b_make_kh = ma_kh.Value.ToString();
                object[] v_obj_kh = new object[] { b_make_kh };
                DataTable v_dt_kh = dbsql.Fdt_LKE(v_obj_kh, "CPN_GIAO_NHAN_MA_KH");
                try
                {
                    txtdchi_kho.Text = v_dt_kh.Rows[0]["dchi"].ToString();
                    ma_dtac.Value = v_dt_kh.Rows[0]["giaonhan"].ToString();
                }
                catch {  }
                txtdchi_kho.Focus();
            }

        }

        /// <summary>
        /// Takes the text of cell b_cot in the active row. If it contains "--", keeps only the part
        /// before it and writes that back to the ma_kh cell of the active grid row.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (!(b_ma_kh.IndexOf("--") == -1))
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("--"));
                int temp3 = 0;
                temp3 = (this.gr_lke.ActiveCell.Row.Index);
                this.gr_lke.Rows[temp3].Cells["ma_kh"].Value = b_ma_kh;
            }
        }
        /// <summary>
        /// Sends action 'X' with the current so_id and placeholder values. The first-row trang_thai
        /// "1" means deleted and "3" means refused.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            int ngay_ct = chuyen.CNG_SO(ngay_c.Text);

            object[] v_obj = new object[] { 'X', so_id.Text, "",
                "", ngay_ct, "", "0", 1, ""};
            DataTable v_dt_ban_hang = dbsql.Fdt_LKE(v_obj, "CPN_BP_KH_YC_NH");
            if (v_dt_ban_hang.Rows[0]["trang_thai"].ToString() == "1")
            {
                MessageBox.Show("Hủy số liệu thành công!");
                P_LKE();
                P_MOI();
            }
            else if (v_dt_ban_hang.Rows[0]["trang_thai"].ToString() == "3")
            {
                MessageBox.Show("Không xóa yêu cầu bưu tá đã xác nhận!");
            }
        }

        private void ngay_c_Leave(object sender, EventArgs e)
        {
            P_LKE();
            ma_kh.Focus();
        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        /// <summary>
        /// Marking Enter as handled keeps it from reaching the control. Together with the KeyDown
        /// handlers this moves focus through customer, address, assignee, request text, reply text,
        /// quantity and then the save button.
        /// </summary>
        private void ma_kh_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {

                e.Handled = true;
                txtdchi_kho.Focus();
            }

        }

        private void ma_dtac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.nd_yc.Focus();
            }
        }

        private void ma_dtac_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                this.nd_yc.Focus();
            }
        }

        private void nd_yc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                nd_tl.Focus();
            }
        }

        private void nd_yc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
               nd_tl.Focus();
            }
        }

        private void nd_tl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                so_luong.Focus();
            }
        }

        private void nd_tl_KeyPress(object sender, KeyPressEventArgs e)
        {
           if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                so_luong.Focus();
            }
        }

        private void so_luong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btn_xn.Focus();
            }
        }

        private void so_luong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                this.btn_xn.Focus();
            }
        }

        private void trang_thai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btn_xn.Focus();
            }
        }

        private void trang_thai_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                this.btn_xn.Focus();
            }
        }

        /// <summary>
        /// Copies the clicked row into the editor. Setting so_id makes a later save or delete act
        /// on that record. Any failure, such as no row found or a missing column, is ignored and
        /// leaves the fields partly filled.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                int temp_i = grid2.Fi_TIM_ROW(gr_lke);
                               

                    so_id.Text = dt.Rows[temp_i]["so_id"].ToString();
                    ma_kh.Value = dt.Rows[temp_i]["ma_kh"].ToString();
                    ma_dtac.Value = dt.Rows[temp_i]["ma_bta"].ToString();
                    nd_yc.Text = dt.Rows[temp_i]["nd"].ToString();
                    nd_tl.Text = dt.Rows[temp_i]["nd_tloi"].ToString();
                    so_luong.Value = dt.Rows[temp_i]["so_luong"].ToString();
                    trang_thai.Value = dt.Rows[temp_i]["t_thai"].ToString();
                    txtdchi_kho.Text = dt.Rows[temp_i]["dchi_kho"].ToString();
                
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs the same customer lookup as pressing Enter in ma_kh, so the address and assignee
        /// also refresh when the customer is chosen with the mouse.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            var b_make_kh = ma_kh.Value.ToString();
            object[] v_obj_kh = new object[] { b_make_kh };
            DataTable v_dt_kh = dbsql.Fdt_LKE(v_obj_kh, "CPN_GIAO_NHAN_MA_KH");
            try
            {
                txtdchi_kho.Text = v_dt_kh.Rows[0]["dchi"].ToString();
                ma_dtac.Value = v_dt_kh.Rows[0]["giaonhan"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// Every text change in either filter drop-down reloads the grid and returns focus to the
        /// customer field.
        /// </summary>
        private void dr_buuta_TextChanged(object sender, EventArgs e)
        {
            P_LKE();
            ma_kh.Focus();
        }

        private void dr_trangthai_TextChanged(object sender, EventArgs e)
        {
            P_LKE();
            ma_kh.Focus();
        }

        private void txtdchi_kho_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ma_dtac.Focus();
            }
        }

        /// <summary>
        /// Marking Enter as handled stops the multiline address box from taking a new line, so
        /// Enter moves focus on to the assignee field.
        /// </summary>
        private void txtdchi_kho_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {

                e.Handled = true;
                ma_dtac.Focus();
            }
        }

       
    }
}
