/*
 * Records customer pickup requests and lists them in a grid. Load fills the customer, courier and
 * status dropdowns, then calls P_LKE to load the grid for the date and the two filter dropdowns.
 * Clicking a grid row copies that request into the edit controls, and so_id keeps its id. Save and
 * delete each call a stored procedure and read a trang_thai code from the first row it returns. On
 * success they reload the grid with P_LKE and reset the inputs with P_MOI. Pressing Enter moves
 * focus through customer, warehouse address, courier, request text, reply and quantity, then to
 * the save button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
namespace transporter.Forms.KT
{
    public partial class bke_kh_temp_yc : Cthuvien.fnhap
    {
        /// <summary>
        /// Written by ktra_kh and cleared by P_LKE. btn_xn_Click and the customer handlers declare
        /// locals with the same name, so they leave this field unchanged.
        /// </summary>
        private string b_ma_kh = "";
        public bke_kh_temp_yc()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Takes the date from ngay_c as a number through CNG_SO. The courier and status filters
        /// fall back to "0" when reading the dropdown value throws, for example when nothing is
        /// selected yet. The procedure receives the arguments in the order date, courier, status.
        /// </summary>
        private void P_LKE()//lấy lưới kê khung 
        {
            int i_ngay_c = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string b_yc_bt = "0";
            try
            {
                b_yc_bt = dr_buuta.Value.ToString();
            }
            catch{}
            string b_yc_tt = "0";
            try
            {
                b_yc_tt = dr_trangthai.Value.ToString();
            }
            catch{}
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            object[] p = { i_ngay_c,b_yc_bt, b_yc_tt};
            string sp = "CPN_BP_KH_NH_TEMP_YC_XL_MOI_3";
            b_ma_kh = "";
            // Whatever rows the procedure returns replace the grid contents, because the table is
            // copied into ultraDataSource1 and the grid is bound to it again.
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(p, sp);
            // Numbers the rows in result order, so three rows get stt 1, 2 and 3. The returned
            // table must have an stt column.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt, 0);
            gr_lke.DataSource = ultraDataSource1;
        }
        /// <summary>
        /// Builds the status filter list. Code "0" selects all statuses and codes 1 to 5 are single
        /// statuses. The selected code is passed to P_LKE as the status argument, and Value "0"
        /// makes the first load list every status.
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
        /// <summary>
        /// Turns a table into single-line XML without a schema. It removes the indent in front of
        /// each tag and every CRLF.
        /// </summary>
        private string bang_xml(DataTable dt)
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            // Write the DataTable without the schema
            dt.WriteXml(writer, XmlWriteMode.IgnoreSchema);
            // Returns a string containing the DataTable in XML format
            string result = writer.ToString();
            // The four-space indent has to be removed first. Replacing "  <" alone on "    <"
            // leaves "  <", because the match is found only at the third space. With this order,
            // "\r\n    <ma>" ends up as "<ma>".
            result = result.Replace("    <", "<");
            result = result.Replace("  <", "<");
            result = result.Replace("\r\n", "");
            return result;
        }
        #region Thao tác trên form
        /// <summary>
        /// Saves the form's request. The procedure receives the arguments in the order 'N', so_id,
        /// customer, courier, date, request text, status "0", quantity, reply, warehouse address.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)//lưu hàng
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            int i_ngay_c = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string b_ma_kh = ma_kh.Value.ToString();
            string b_ma_btm = ma_dtac.Value.ToString();
            string b_nd_yc = nd_yc.Text;
            string b_nd_tl = nd_tl.Text;
            string b_dchi_kho = txtdchi_kho.Text;
            // Removes grouping separators before parsing, so a displayed "1,200" becomes 1200. An
            // empty value keeps the quantity at 1.
            string b_so_luong = so_luong.Value.ToString().Replace(",", "").Replace(".", "");
            int i_so_luong = 1;
            if (b_so_luong != "") { i_so_luong = int.Parse(b_so_luong); }
            string b_t_thai = "0";
            object[] lke = {'N',so_id.Text, b_ma_kh, b_ma_btm, i_ngay_c, b_nd_yc, b_t_thai, i_so_luong, b_nd_tl, b_dchi_kho};
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(lke, "CPN_BP_KH_YC_NH_1");
            // Rows[0] requires the procedure to return at least one row. Code "1" means the save
            // succeeded. Code "5" means the courier has already confirmed the request, and the
            // form stays as it is. Any other code shows no message.
            if (dt.Rows[0]["trang_thai"].ToString() == "1")
            {
                MessageBox.Show("Lưu số liệu thành công!");
                // The notification fields are joined with ❖ in this order: courier code,
                // nsd.ma_dvi, a title, a message naming the customer code, a view name and
                // id_user. It is sent only after a successful save.
                Cthuvien.api.P_CALL_API_APP("http://notify.example/api/thinItems/TBPLBT❖" + b_ma_btm + "❖" + nsd.ma_dvi + "❖Yêu cầu lấy hàng❖Bạn được phân công đi lấy hàng của khách " + b_ma_kh + "❖XacNhanDiLayView❖id_user");
                P_LKE();
                P_MOI();
            }
            else if (dt.Rows[0]["trang_thai"].ToString() == "5")
            {
                MessageBox.Show("Không sửa yêu cầu bưu tá đã xác nhận!");
            }
        }
        /// <summary>
        /// Works on a copy of the shared customer table, so dropping columns here leaves
        /// Cthuvien.se.b_dt_ma_kh unchanged. The dropdown stores ma and shows ten_tat. The first
        /// customer is preselected, and an empty table leaves the dropdown with no selection.
        /// </summary>
        protected void Get_KH()//lấy giá trị khách
        {
            DataTable dt = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_COT(ref dt, "ma_dvi,dchi,mst,so_dt,cmt,ma_nh,tk_nh,ck,ma_ct,hoahong,ten_npt,bang_cuoc,mabc,giaonhan,loai,nnhan_hcm,dchi_hcm,dthoai_hcm,nnhan_dng,dchi_dng,dthoai_dng,lien_he,kvuc,ten_e,ten,cong_no,dchi_lh,mat_khau");
            Cthuvien.bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
            ma_kh.DataSource = dt;
            ma_kh.DisplayMember = "ten_tat";
            ma_kh.ValueMember = "ma";
            try
            {
                if (dt.Rows.Count > 0)
                {
                    ma_kh.Value = dt.Rows[0]["ma"].ToString();
                    ma_kh.Text = dt.Rows[0]["ten_tat"].ToString();

                }
            }
            catch { }
        }
        /// <summary>
        /// Resets so_id to its initial "0" and clears the text fields. Customer, warehouse address
        /// and courier keep their values for the next request.
        /// </summary>
        protected void P_MOI()//làm mới dữ liệu
        {
            ma_kh.Focus();
            so_id.Text = "0";
            nd_yc.Text = "";
            nd_tl.Text = "";
            so_luong.Value = "1";
            trang_thai.Value = "0";
        }
        /// <summary>
        /// Fills the editable courier dropdown from BP_MA_BCUOC_DT_MOI and preselects the first
        /// courier when the list has any rows.
        /// </summary>
        protected void Get_Dtac()
        {
            DataTable dt_ncc = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT_MOI");
            ma_dtac.DataSource = dt_ncc;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            if (dt_ncc.Rows.Count > 0)
            {
                ma_dtac.Value = dt_ncc.Rows[0]["ma"].ToString();
            }
        }
        /// <summary>
        /// Builds the courier filter from the same procedure, with an extra "0" row at the top
        /// meaning all couriers. Source row i goes to row i + 1, so three couriers produce four
        /// rows. The count is therefore always at least one and the filter starts at "0".
        /// </summary>
        protected void Get_tuyenphat()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));

            dt.Rows.Add();
            dt.Rows[0]["ma"] = "0";
            dt.Rows[0]["ten"] = "Chọn tất";

            DataTable dt_ncc = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT_MOI");
            if (dt_ncc.Rows.Count > 0)
            {
                for (int i = 0; i < dt_ncc.Rows.Count; i++)
                {
                    dt.Rows.Add();
                    dt.Rows[i + 1]["ma"] = dt_ncc.Rows[i]["ma"].ToString();
                    dt.Rows[i + 1]["ten"] = dt_ncc.Rows[i]["ten"].ToString();
                }

            }
            dr_buuta.DataSource = dt;
            dr_buuta.DisplayMember = "ten";
            dr_buuta.ValueMember = "ma";
            if (dt.Rows.Count > 0) { dr_buuta.Value = "0"; }
        }
        /// <summary>
        /// Fills the hidden status dropdown with codes 0 and 1. P_MOI resets it and a grid click
        /// sets it, but save always sends status "0".
        /// </summary>
        protected void Get_Trang_thai()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows.Add();
            dt.Rows.Add();
            dt.Rows[0][0] = "0"; dt.Rows[0][1] = "Chưa xác nhận";
            dt.Rows[1][0] = "1"; dt.Rows[1][1] = "Đã xác nhận";
            trang_thai.DataSource = dt;
            trang_thai.DisplayMember = "ten";
            trang_thai.ValueMember = "ma";
            trang_thai.Value = 0;
        }

        #endregion

        /// <summary>
        /// Scales the form to the screen, sizes and places it, then fills the lists before P_LKE so
        /// the filters already hold "0". For a 1920-pixel-wide screen the horizontal factor is
        /// 1920/1366 × 1351/1364 ≈ 1.392, and the height is not scaled.
        /// </summary>
        private void bke_kh_temp_yc_Load(object sender, EventArgs e)
        {
            int chieucao_ht = Screen.PrimaryScreen.Bounds.Height;
            int chieucao_f = this.Height;
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                float ty_long = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse("1366")) * (float.Parse("1366") - float.Parse("15"))/ float.Parse("1364");
                float ty_cao = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                System.Drawing.SizeF kthuoc_c = new System.Drawing.SizeF(ty_long, 1);
                this.Scale(kthuoc_c);
            }
            else
            {
                float ty_cao = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;
                float ty_long = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (1366 - 15) / 1366 / 1364;
                Cthuvien.form.P_KTHUOC(this, 1364, 603);
            }

            chieucao_ht = Screen.PrimaryScreen.Bounds.Height;
            chieucao_f = this.Height;

            int chieurong_ht = Screen.PrimaryScreen.Bounds.Width;
            int chieurong_f = this.Width;
            // The height always ends at the screen height minus 105, or minus 95 on screens 800
            // pixels high or taller, so a 768-pixel screen gives 663. Each width band does the
            // same with its own margin, so a 1366-pixel screen gives 1366 − 25 = 1341.
            if (chieucao_ht < 800)
            {
                this.Height = this.Height + (chieucao_ht - chieucao_f - 105);
            }
            else
            {
                this.Height = this.Height + (chieucao_ht - chieucao_f - 95);
            }
            if (chieurong_ht >= 1920)
            {
                this.Width = this.Width + (chieurong_ht - chieurong_f - 5);
            }
            if ((chieurong_ht < 1900) && (chieurong_ht >= 1600))
            {
                this.Width = this.Width + (chieurong_ht - chieurong_f - 10);
            }
            if ((chieurong_ht >= 1360) && (chieurong_ht < 1600))
            {
                this.Width = this.Width + (chieurong_ht - chieurong_f - 25);
            }
            if ((chieurong_ht < 1360) && (chieurong_ht >= 1028))
            {
                this.Width = this.Width + (chieurong_ht - chieurong_f - 45);
            }
            if (chieurong_ht < 1028)
            {
                this.Width = this.Width + (chieurong_ht - chieurong_f - 75);
            }
            this.Top = 0;
            this.Left = 0;
            ma_kh.Focus();
            so_luong.Value = "1";
            Get_KH();
            Get_Dtac();
            Get_Trang_thai();
            Get_trang_thai1();
            Get_tuyenphat();
            P_LKE();
        }

        /// <summary>
        /// Enter in the date box reloads the grid for the new date and sends focus back to the
        /// customer.
        /// </summary>
        private void ngay_c_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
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
        /// Looks up the customer's warehouse address (dchi) and default courier (giaonhan). When no
        /// row comes back, the catch leaves both fields as they were.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string b_ma_kh = ma_kh.Value.ToString();
                object[] p = { b_ma_kh };
                DataTable dt = Cthuvien.dbsql.Fdt_LKE(p, "CPN_GIAO_NHAN_MA_KH");
                try
                {
                    txtdchi_kho.Text = dt.Rows[0]["dchi"].ToString();
                    ma_dtac.Value = dt.Rows[0]["giaonhan"].ToString();
                }
                catch { }
                txtdchi_kho.Focus();
            }
        }
        /// <summary>
        /// Keeps only the text before the first "--" in the given column and writes it back to the
        /// ma_kh cell of gr_lke's active row, so "KH01--Name" becomes "KH01". The text is trimmed
        /// before it is cut, not after.
        /// </summary>
        void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (b_ma_kh.IndexOf("--") != -1)
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("--"));
                int b_i = 0;
                b_i = gr_lke.ActiveCell.Row.Index;
                gr_lke.Rows[b_i].Cells["ma_kh"].Value = b_ma_kh;
            }
        }
      
        /// <summary>
        /// Deletes the request in so_id with action 'X', using the date and placeholder values for
        /// the other arguments. Code "1" means success, and code "3" means the courier has already
        /// confirmed the request.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            int i_ngay_c = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            object[] lke = { 'X', so_id.Text, "", "", i_ngay_c, "", "0", 1, "" };
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(lke, "CPN_BP_KH_YC_NH");
            if (dt.Rows[0]["trang_thai"].ToString() == "1")
            {
                MessageBox.Show("Hủy số liệu thành công!");
                P_LKE();
                P_MOI();
            }
            else if (dt.Rows[0]["trang_thai"].ToString() == "3")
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
        /// Setting Handled on the Enter character stops it from being typed into the control. That
        /// is why the multiline boxes move focus on Enter instead of adding a new line.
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
            if (e.KeyCode == Keys.Enter)
            {
                nd_yc.Focus();
            }
        }

        private void ma_dtac_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                nd_yc.Focus();
            }
        }

        private void nd_yc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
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
            if (e.KeyCode == Keys.Enter)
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
            if (e.KeyCode == Keys.Enter)
            {
                btn_xn.Focus();
            }
        }

        private void so_luong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btn_xn.Focus();
            }
        }

        private void trang_thai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_xn.Focus();
            }
        }

        private void trang_thai_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btn_xn.Focus();
            }
        }

        /// <summary>
        /// Copies the clicked request into the edit controls. Columns hidden in the grid, such as
        /// so_id, nd, nd_tloi, so_luong and dchi_kho, still come from the bound data. Any failure,
        /// such as a click where no row is found, is ignored.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                int _i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
                so_id.Text = dt.Rows[_i]["so_id"].ToString();
                ma_kh.Value = dt.Rows[_i]["ma_kh"].ToString();
                ma_dtac.Value = dt.Rows[_i]["ma_bta"].ToString();
                nd_yc.Text = dt.Rows[_i]["nd"].ToString();
                nd_tl.Text = dt.Rows[_i]["nd_tloi"].ToString();
                so_luong.Value = dt.Rows[_i]["so_luong"].ToString();
                trang_thai.Value = dt.Rows[_i]["t_thai"].ToString();
                txtdchi_kho.Text = dt.Rows[_i]["dchi_kho"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// Repeats the Enter lookup when focus leaves the customer dropdown, so choosing a customer
        /// with the mouse also fills the address and courier.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            string b_ma_kh = ma_kh.Value.ToString();
            object[] p = { b_ma_kh };
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(p, "CPN_GIAO_NHAN_MA_KH");
            try
            {
                txtdchi_kho.Text = dt.Rows[0]["dchi"].ToString();
                ma_dtac.Value = dt.Rows[0]["giaonhan"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// Changing a filter reloads the grid and returns focus to the customer.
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
            if (e.KeyCode == Keys.Enter)
            {
                ma_dtac.Focus();
            }
        }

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
