/*
 * Edits district records through stored procedures. LoadData fills the grid from the district
 * query and the province dropdown from the province query. A grid click copies a record into the
 * edit fields, and save and delete send those fields to one write procedure with action "N" or
 * "X", reloading the list after each success.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.Ma {
    public partial class BP_MA_HUYEN : Form {
        public BP_MA_HUYEN() {
            InitializeComponent();
            grid2.P_ENTER_TAB(gr_lke);
        }

        /// <summary>
        /// With no Owner, reading Owner.Name throws and the empty catch leaves btn_chon at its
        /// designer default, which is visible.
        /// </summary>
        private void BP_MA_HUYEN_Load(object sender, EventArgs e) {
            LoadData();
            try {
                if (Owner.Name == "giao_dich") {
                    btn_chon.Visible = true;
                }
                else {
                    btn_chon.Visible = false;
                }
            }
            catch {
            }
        }
        /// <summary>
        /// The dropdown shows the ten column while its Value holds ma, the province key that save
        /// and delete send.
        /// </summary>
        private void LoadData() {
            DataTable dt = dbsql.Fdt_LKE("PBP_MA_HUYEN_XEM");
            gr_lke.DataSource = dt;
            DataTable dt1 = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
            tinh.DataSource = dt1;
            tinh.DisplayMember = "ten";
            tinh.ValueMember = "ma";
        }

        private void kvuc_ValueChanged(object sender, EventArgs e) {
        }
        /// <summary>
        /// Each text field must be non-empty; the first empty one gets the message and the focus,
        /// and nothing is written.
        /// </summary>
        private void btnNhap_Click(object sender, EventArgs e) {
            if (ma.Text == "") {
                MessageBox.Show("loi:Hãy nhập mã:loi");
                ma.Focus();
                return;
            }
            if (ten.Text == "") {
                MessageBox.Show("loi:Hãy nhập tên:loi");
                ten.Focus();
                return;
            }
            if (ten_tat.Text == "") {
                MessageBox.Show("loi:Hãy nhập tên tat:loi");
                ten_tat.Focus();
                return;
            }
            try {
                DataTable dt = new DataTable();
                object[] v = { "N", ma.Text, ten.Text, tinh.Value.ToString(), ten_tat.Text};
                dt = dbsql.Fdt_LKE(v, "PBP_MA_HUYEN_NH");
                // Success is "1" in the first cell of the first row; any other value does nothing,
                // and an empty result throws into the catch.
                if (dt.Rows[0][0].ToString() == "1") {
                    string s = ma.Text;
                    LoadData();
                    gr_lke.ActiveRow = grid2.Fgr_TIM_ROW(gr_lke, ma.Text);
                    ma.Focus();
                    MessageBox.Show("Nhập thông tin tỉnh thành công");
                }
            }
            catch (Exception ex) {
                form.P_LOI(this, ex.Message);
            }
        }
        private void btnXoa_Click(object sender, EventArgs e) {
            try {
                UltraGridRow upr = gr_lke.ActiveRow;
                if (upr == null) return;
                // Deleting index 3 reselects index 2 after the reload; deleting index 0 gives -1
                // and falls to form.P_MOI.
                int vitri = gr_lke.ActiveRow.Index - 1;
                DataTable dt = new DataTable();
                object[] v = { "X", ma.Text, "", tinh.Value, "" };
                dt = dbsql.Fdt_LKE(v, "PBP_MA_HUYEN_NH");
                if (dt.Rows[0][0].ToString() == "1") {
                    LoadData();
                    if ((vitri >= 0) && (vitri < gr_lke.Rows.Count))
                        gr_lke.ActiveRow = gr_lke.Rows[vitri];
                    else form.P_MOI(this, "ma");
                    ma.Focus();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        
        private void gr_lke_Click(object sender, EventArgs e) {
            try {
                // Fields come from the refetched table's row at the active index, not from the
                // grid row's own cells; with no active row the throw is ignored.
                DataTable dt = dbsql.Fdt_LKE("PBP_MA_HUYEN_XEM");
                int i = gr_lke.ActiveRow.Index;
                DataRow dr = dt.Rows[i];
                form.P_ROW_TEXT(this, dr, "ma,ten,tinh,ten_tat");
                ma.Text = dr["ma"].ToString();
                ten.Text = dr["ten"].ToString();
                ten_tat.Text = dr["ten_tat"].ToString();
                tinh.Value = dr["tinh"].ToString();
            }
            catch {
            }
        }
    }
}
