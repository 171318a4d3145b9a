/*
 * Lets the user search stock documents by filters and pick one from a grid. On load the form sets
 * default filter values and, for unit code 610, shows the text fields ma_d/ma_c in place of the
 * number-range boxes. The search button reads the filters, runs the PHD_CT_TIM query through dbsql
 * and rebinds the grid. Clicking a cell writes that row's so_id into the owner form's ret_so_id
 * control.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Cthuvien;
namespace QuameFen.Forms
{
    public partial class ac_tim : Cthuvien.fnhap
    {
        public ac_tim()
        {
            InitializeComponent();
            P_LKE();
        }
        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void ac_tim_Load(object sender, EventArgs e)
        {
            P_LKE();
            // Index 0 is the "Toàn bộ" item, whose value is "3".
            l_ct.SelectedIndex = 0;

            se.se_nsd nsd = se.Fse_KTRA();
            if (nsd.ma_dvi == "610")
            {
                so.Visible = false;
                so_c.Visible = false;
                ma_d.Visible = true;
                ma_c.Visible = true;
            }
            // The literal "01/01" in the format string gives the first day of the current year.
            ngayd.Text = DateTime.Now.ToString("01/01/yyyy");

            // Only the first row's ma column is used; if no rows come back, ma keeps its designer
            // value.
            DataTable dt = dbsql.Fdt_LKE("PHD_HOI_MA");
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: chưa khai mã bill");
            }
            else
                ma.Text = dt.Rows[0]["ma"].ToString();
        }
        private void nhom_cp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        private void lbl1_Click(object sender, EventArgs e)
        {
        }
        private void CHUYEN_HANG()
        {
            if (gr_ctu.ActiveRow == null)
                return;
            // This index picks the same position in the table built from the grid, so grid and
            // table rows must be in the same order.
            int vitri = gr_ctu.ActiveRow.Index; //Vi tri hang

            //Chuyen Grid sang bang
            DataTable dtCT1 = Cthuvien.grid2.Fdt_GRID_BANG(gr_ctu);
            //Lay DataRow tu bang tim kiem cho vao Row chi tinh
            DataRow row = dtCT1.Rows[vitri];

            Cthuvien.form.P_ROW_TEXT(this, row, "ma,ten");
        }
        private void btn_nhap_Click(object sender, EventArgs e)
        {
            try
            {
                se.se_nsd nsd = se.Fse_KTRA();
                DataTable dt = new DataTable();

                string ngayd = chuyen.CNG_CSO(this.ngayd.Text);
                string ngayc = chuyen.CNG_CSO(this.ngayc.Text);
                string loai_n = loai_nh.Text;
                string ma_nh = dvi_nh.Text;
                string l_ct = this.l_ct.Value.ToString();
                string ma = this.ma.Text;
                // Removes every occurrence of the digit string 8933609 from the typed number
                // before it is sent.
                string so = this.so.Value.ToString().Replace("8933609", "");
                string so_c = this.so_c.Value.ToString().Replace("8933609", "");
                if (nsd.ma_dvi == "610")
                {
                    try
                    {
                        // Takes the six characters after the first, so "X1234567" gives "123456".
                        // Text shorter than seven characters throws, and then both bounds become
                        // "0".
                        so = ma_d.Text.Trim().Substring(1, 6);
                        so_c = ma_c.Text.Trim().Substring(1, 6);
                    }
                    catch
                    {
                        so = "0";
                        so_c = "0";
                    }

                }
                string so_ct = "";


                // Without a receiving unit, the receiver type is cleared so it does not filter on
                // its own.
                if (ma_nh == "")
                    loai_n = "";
                // The order of these values is the parameter order passed to PHD_CT_TIM; so_ct is
                // always empty.
                object[] pr = { ngayd, ngayc, loai_n, ma_nh, l_ct, ma, so, so_ct, so_c };
                dt = dbsql.Fdt_LKE(pr, "PHD_CT_TIM");

                bang.bang_ultra(ref ultraDataSource2, dt);
                gr_ctu.DataSource = ultraDataSource2;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }


        private void P_LKE()
        {

        }

        private void btn_xoa_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Cthuvien.form.P_LOI(this, ex.Message);
            }
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG();
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // so_id is a hidden grid column.
            string id = gr_ctu.ActiveRow.Cells["so_id"].Value.ToString();

            try
            {
                // Any failure here is swallowed, such as a missing owner or a missing ret_so_id
                // control.
                this.Owner.Controls["ret_so_id"].Text = id;
            }
            catch
            {
            }
        }
    }
}
