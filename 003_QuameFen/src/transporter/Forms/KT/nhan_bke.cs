/*
 * Loads the unit and partner lists when the form opens. A search clears the working grid, then
 * fills gr_lke with arriving items and gr_ctu_xn with confirmed documents for the chosen date
 * range and unit. Clicking a document loads its items into ultraDataSource1 and copies its header
 * fields into the entry controls. Save sends the gr_lke rows as XML, with the receipt date,
 * partner, document id, name and bag number, to CPN_KT_XN_BP_1. Delete passes the same id to
 * CPN_KT_XN_BP_XOA. b_so_id_ctu links these steps: P_MOI sets it to "0", CHUYEN_HANG sets it, and
 * save and delete read it.
 */
using System.Data;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cthuvien;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;




namespace transporter.Forms.KT
{
    public partial class nhan_bke : Cthuvien.fnhap
    {
       
        public nhan_bke()
        {
            InitializeComponent();
        }

        private void nhan_bke_Load(object sender, EventArgs e)
        {
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // The start date defaults to the first day of the current month; on 15/06 of a year it
            // becomes "01/06" of that year.
            ngay_kh.Text = "01" + DateTime.Now.ToString("/MM/yyyy");
            ngay_kh_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            
            // P_LKE and P_LKE_XN call ToString on dvi_goc.SelectedValue, so this list must have a
            // selected row before any search.
            DataTable dt = dbsql.Fdt_LKE("CPN_DVI_LKE");
            dvi_goc.DataSource = dt;
            dvi_goc.DisplayMember = "ten";
            dvi_goc.ValueMember = "ma";

            DataTable dt_dtac = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            ma_dtac.DataSource = dt_dtac;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }

        private void P_LKE()
        {
            string ma_dvi = dvi_goc.SelectedValue.ToString();

            // chuyen.CNG_SO turns the masked date text into an int; each lookup takes its
            // parameters in the order from, to, unit.
            int ngay_kh_t = chuyen.CNG_SO(ngay_kh.Text);
            int ngay_kh_d = chuyen.CNG_SO(ngay_kh_c.Text);
            string ngay_kh_cs = chuyen.CNG_CSO(ngay_kh.Text);

            DataTable dt = dbsql.Fdt_LKE(new object[] {ngay_kh_t,ngay_kh_d,ma_dvi}, "CPN_CTU_DEN_LKE");
            // The label shows the column sums of sluong and xac_nhan over the returned rows.
            double sluong = bang.Fn_TIM_TONG(dt, "sluong");
            double sluong_xn = bang.Fn_TIM_TONG(dt, "xac_nhan");
            lbl_tk.Text = "Thống kê: " + sluong.ToString() + " đến;  đã xác nhận " + sluong_xn.ToString();
            gr_ctu.DataSource = dt;

        }

        private void P_LKE_XN()
        {
            string ma_dvi = dvi_goc.SelectedValue.ToString();

            int ngay_kh_t = chuyen.CNG_SO(ngay_kh.Text);
            int ngay_kh_d = chuyen.CNG_SO(ngay_kh_c.Text);
            string ngay_kh_cs = chuyen.CNG_CSO(ngay_kh.Text);



            // Here gr_lke is bound straight to the DataTable, while the other handlers bind it
            // through ultraDataSource1.
            DataTable dt_byheo = dbsql.Fdt_LKE(new object[] { ngay_kh_t, ngay_kh_d, ma_dvi }, "CPN_BP_DEN_LKE");
            gr_lke.DataSource = dt_byheo;


            DataTable dt = dbsql.Fdt_LKE(new object[] {ngay_kh_t,ngay_kh_d,ma_dvi}, "CPN_BP_DEN_XN_LKE");
            gr_ctu_xn.DataSource = dt;

        }

        /// <summary>
        /// Holds the id of the loaded document as text; "0" means no document is loaded.
        /// </summary>
        public string b_so_id_ctu="0";
        private void CHUYEN_HANG()
        {
            // This needs an active row in gr_ctu_xn; the id comes from its hidden so_id_ctu
            // column.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            DataTable dt = dbsql.Fdt_LKE(new object[] { b_so_id_ctu }, "CPN_CTU_XN_CT");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            grid2.P_DAT_STT(gr_lke);


            DataTable dtg = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            // The grid row index is used as a position in the table built from the grid, so the
            // two must list rows in the same order.
            int dong = gr_ctu_xn.ActiveRow.Index;
            DataRow dr = dtg.Rows[dong];
            // Copies the named columns of that row into the form controls of the same names.
            form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so");
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // This reads the active row of gr_ctu_xn, not of gr_ctu.
            CHUYEN_HANG();
        }
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
          
        }
      

        private void btn_xn_Click(object sender, EventArgs e)
        {
            se.se_nsd ck_nsd = se.Fse_KTRA();
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // Column names are made lower case and the table is named "bp" before it is turned
            // into XML.
            bang.P_TENCOL_LOW(ref dt);
            dt.TableName = "bp";
            string sxml = bang.bang_xml(dt);


            int i_ngay_ht=chuyen.CNG_SO(ngay_ht.Text);

            // A CNG_SO result of 30000101 is treated as a bad receipt date, and the save stops
            // before any call.
            if (i_ngay_ht == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }

            // The order must match the procedure's parameters. After P_MOI the id sent is "0".
            object[] b_value = new object[] { sxml,i_ngay_ht,chuyen.OBJ_S(ma_dtac.SelectedValue),
                b_so_id_ctu,ten_ctu.Text,chuyen.OBJ_S(tui_so.Value)};
            try
            {
                dbsql.P_GOIHAM(b_value, "CPN_KT_XN_BP_1");
                MessageBox.Show("Xác nhận số liệu thành công");
               
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Resetting first means a new search drops the id of any document loaded earlier.
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
       
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // The grid rows are copied into a table, bang changes that table's xac_nhan column,
            // and the grid is then rebuilt from it.
            bang.P_DON(ref dt, "xac_nhan");

            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");

            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // This deletes by the current b_so_id_ctu, which is "0" if no document was loaded
            // since the last reset.
            object[] b_value = new object[] {b_so_id_ctu};
            try
            {
                dbsql.P_GOIHAM(b_value, "CPN_KT_XN_BP_XOA");
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;

                btn_moi.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        private void P_MOI()
        {
            b_so_id_ctu = "0";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ngay_kh.Focus();
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {

                int i_dong = grid2.Fi_TIM_ROW(gr_lke);
                string columnkey = gr_lke.ActiveCell.Column.Key;
                if (columnkey == "xac_nhan")
                {
                    // A click on the xac_nhan cell switches it between "" and "X"; any other value
                    // is left as it is.
                    if (gr_lke.Rows[i_dong].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[i_dong].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[i_dong].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[i_dong].Cells["xac_nhan"].Value = "";
                    }
                }
            }
        }

    }
}
