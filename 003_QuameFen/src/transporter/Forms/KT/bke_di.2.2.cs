/*
 * Fills this form's grids and the ma_dtac list from stored procedures called through
 * dbsql.Fdt_LKE. P_TUYEN_PHAT filters a copy of b_dt_bcuoc by the loai_tp index and binds it to
 * ma_dtac. P_LKE lists into gr_lke by partner and date, and P_LKE_XN lists into gr_ctu_xn by date
 * and type. Clicking a gr_ctu_xn cell stores its so_id_ctu in b_so_id_ctu and calls CHUYEN_HANG.
 * CHUYEN_HANG loads that document's lines into gr_lke, copies header fields from the matching
 * gr_ctu_xn row, then calls CT_XEM.
 */
#region Using Directives


using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
#endregion
namespace transporter.Forms.KT
{
    public partial class bke_di : fnhap
    {
        private void P_TUYEN_PHAT()
        {
            int i_loai = 0;
            // If reading the index fails, i_loai stays 0, and no branch below runs.
            try { i_loai = this.loai_tp.SelectedIndex; } catch { }
            // Copy lets the P_BO_HANG calls work on dt without touching b_dt_bcuoc.
            DataTable dt = b_dt_bcuoc.Copy();
            // Each index passes the two other loai values to P_BO_HANG, so index 1 names "1" and
            // "2" and leaves "0" unnamed.
            if (i_loai == 1)
            { 
                bang.P_BO_HANG(ref dt, "loai", "1");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (i_loai == 2)
            { 
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (i_loai == 3)
            { 
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "1");
            }
            try
            {
                // The catch ignores a table with no "loai" column.
                dt.Columns.Remove("loai");
            }
            catch
            {

            }
            // The list shows "ten" and yields "ma" as its value.
            this.ma_dtac.DataSource = dt;
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.ValueMember = "ma";
        }

        /// <summary>
        /// The grid column is found by the checkbox's Name, so both must share a key.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {

                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {

                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }
        private void P_LKE()
        {
            try
            {
                DataTable ltt;
                // Resets the current document id before a plain listing.
                b_so_id_ctu = "0";
                String s_ma_dtac = this.ma_dtac.Value.ToString();


                // The date goes to CPN_BP_TON as an integer from CNG_SO, unlike the string used in
                // P_LKE_XN.
                int i_ngay = chuyen.CNG_SO(this.ngay_ht.Text);
                ltt = dbsql.Fdt_LKE(new object[2] { s_ma_dtac, i_ngay }, "CPN_BP_TON");

                bang.bang_ultra(ref this.ultraDataSource1, ltt);
                this.gr_lke.DataSource = this.ultraDataSource1;

            }
            catch
            {

            }

        }
        private DataTable P_BILL_GOC(string b_so_id)
        {
            // Stays null when the query throws, so callers must check for null.
            DataTable ltt = null;
            try
            {
                ltt = dbsql.Fdt_LKE(new object[1] { b_so_id}, "CPN_BEST_BP");

            }
            catch
            {

            }
            return ltt;
        }
        private void P_LKE_XN()
        {
            String s_ngay = chuyen.CNG_CSO(this.ngay_ht.Text);
            int i_loai = 0;
            String s_loai = "0";
            try { i_loai = this.loai_tp.SelectedIndex; } catch { }
            // Index 1, 2 or 3 maps to the same digit, and any other index, including -1, maps to
            // "0".
            if (i_loai == 1) s_loai = "1";
            else if (i_loai == 2) s_loai = "2";
            else if (i_loai == 3) s_loai = "3";
            else s_loai = "0";
            DataTable dt_xn = dbsql.Fdt_LKE(new object[2] { s_ngay, s_loai }, "CPN_BP_DI_XN_LKE_2_1");
            bang.bang_ultra_all(ref this.ultraDataSource3, dt_xn);
            this.gr_ctu_xn.DataSource = this.ultraDataSource3;
        }
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            se.se_nsd nsd_se = se.Fse_KTRA();
            // Locks tinh and kluong before the document's lines load.
            this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
            this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
            b_so_id_ctu = b_so_id_ct;
            object[] p = new object[1] { b_so_id_ctu };

            string sql = "CPN_CTU_DI_CUOC_PHAT_XN_CT";
            // Unit "210" uses its own procedure.
            if (nsd_se.ma_dvi == "210") sql = "CPN_CTU_DI_CUOC_PHAT_XN_CT_210";

            DataTable dt = dbsql.Fdt_LKE(p, sql);
            bang.P_BO_COT(ref dt, "ten_nnhan");
            bang.bang_ultra(ref this.ultraDataSource1, dt);
            this.gr_lke.DataSource = this.ultraDataSource1;
            // The first row's tinh text sets the display format.
            String num_edit = this.gr_lke.Rows[0].Cells["tinh"].Text;
            DataTable dt_ctu; int row;
            // A tinh text of exactly two characters gives the two amount columns the format
            // "###.###.###.##".
            if (num_edit.Length == 2)
            {
                string num_format = "###.###.###";
                num_format += ".##";
                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = num_format;
                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = num_format;
            }

            dt_ctu = grid2.Fdt_GRID_BANG(this.gr_ctu_xn);
            // Finds the header row in gr_ctu_xn whose so_id_ctu matches.
            row = bang.Fi_TIM_ROW(dt_ctu, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow r = dt_ctu.Rows[row];
                form.P_ROW_TEXT(this, r, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,"
                                + "kluong_bke,knoi,phi_kn");

                // Shows six characters from index 8, so "ABCDEFGH123456" shows "123456".
                this.so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
                this.ma_dtac.Value = dt_ctu.Rows[row]["ma_dtac"].ToString();
                this.ten_ctu.Text = dt_ctu.Rows[row]["ten_ctu"].ToString();
                ngay_dk_den.Text = dt_ctu.Rows[row]["ngay_dk_den"].ToString();
                kluong_bke.Value = dt_ctu.Rows[row]["kluong_bke"].ToString();
                knoi.SelectedValue = dt_ctu.Rows[row]["knoi"].ToString();
                // If setting phi_kn fails, it falls back to 0.
                try
                {

                    phi_kn.Value = dt_ctu.Rows[row]["phi_kn"].ToString();
                }
                catch
                {
                    phi_kn.Value = 0;
                }
            }
            catch
            {
            }
            CT_XEM();
        }
       
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // The trimmed id is stored before CHUYEN_HANG stores it again.
            b_so_id_ctu = this.gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
        }
    };
}
