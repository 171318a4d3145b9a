/*
 * Handles input events on a report-viewing form. F1 in the code box opens a lookup form chosen by
 * the report name, and Return checks the typed code against the database. Leave handlers swap a
 * combo's typed text for the "ma" cell of its selected row. The partner-type selector rebuilds the
 * data source of ma_dt from session tables. Each lookup form is fetched through form2.Ff_MO and
 * created only when that returns null, then shown with this form as its owner.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// The branch is picked by ten_bao_cao. F1 opens the customer lookup for "bd3_kh" and
        /// "bd3_doitac", and the province lookup for "bd3_tinh". Return checks the code only for
        /// "bd3_kh" and "bd3_tinh"; any other report name does nothing on either key.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (ten_bao_cao == "bd3_kh" || ten_bao_cao == "bd3_doitac")
                {
                    // Reuses the lookup already returned by Ff_MO, so pressing F1 again does not
                    // stack a second window. Setting Owner before Show ties the lookup to this
                    // form.
                    BP_MA_CN_KH Child = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (Child == null) Child = new BP_MA_CN_KH();
                    Child.Owner = this;
                    Child.Show();
                    Child.Activate();
                }
                else if(ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh Child;
                    Child = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (Child == null) Child = new BP_ma_tinh();
                    Child.Owner = this;
                    Child.Show();
                    Child.Activate();
                }

            }
            if (e.KeyCode == Keys.Return)
            {
                if (ten_bao_cao == "bd3_kh")
                {
                    // The code is wrapped in an object array as the parameter list for
                    // "CPN_MA_KH_TEN". If no rows come back, the code is unknown, so a message is
                    // shown and focus goes back to ma_kh for correction.
                    object[] AD1 = new object[] { ma_kh.Text };
                    DataTable tbl = dbsql.Fdt_LKE(AD1, "CPN_MA_KH_TEN");
                    if (tbl.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã khách hàng chưa khai báo");
                        ma_kh.Focus();
                        return;
                    }
                    else { }
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    // Here the text is passed directly rather than in an array. An empty result
                    // again keeps the user in ma_kh.
                    DataTable dt_mt = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (dt_mt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã tỉnh chưa khai báo");
                        ma_kh.Focus();
                        return;
                    }
                    else { }
                }
                else {
                }
            }

        }
        /// <summary>
        /// Copies ret_ma_kh into ma_kh, so ma_kh_Leave and the Return check see the same text.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }
        private void btn_excel_Click(object sender, EventArgs e)
        {
            chon_bc("E");
        }
        /// <summary>
        /// Unlike ma_kh_KeyDown, this handler always opens the customer lookup whatever the report
        /// name, and it ignores Return.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH Child = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (Child == null) Child = new BP_MA_CN_KH();
                Child.Owner = this;
                Child.Show();
                Child.Activate();
            }
        }
        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// When no row is selected, SelectedRow is null and reading it throws. The catch then
        /// leaves the typed text as it is; otherwise the text becomes the row's "ma" cell.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            {
                try
                {
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (ma_dtac.Text.Trim() != "")
            {
                try
                {
                    ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds ma_dt's list for partner type "K", "C" or "D"; any other value leaves the
        /// current list bound.
        /// </summary>
        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            se.se_nsd ad1 = se.Fse_KTRA();
            if (loai_dt.Text == "K")
            {
                // Works on a Copy, so the row and column removals below do not alter the shared
                // se.b_dt_ma_kh.
                DataTable bang1 = se.b_dt_ma_kh.Copy();
                // Both branches make the same P_BO_HANG call. Unit "370" adds "ten" to the dropped
                // columns and pairs "ma" with "ten_tat"; other units drop "ten_tat" and pair "ma"
                // with "ten".
                if (ad1.ma_dvi == "370")
                {
                    bang.P_BO_HANG(ref bang1, "loai", "2");
                    bang.P_BO_COT(ref bang1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                    bang.P_DOI_VTRI(ref bang1, "ma", "ten_tat");
                }
                else
                {
                    bang.P_BO_HANG(ref bang1, "loai", "2");
                    bang.P_BO_COT(ref bang1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                    bang.P_DOI_VTRI(ref bang1, "ma", "ten");
                }
                ma_dt.DataSource = bang1;
            }
            else if (loai_dt.Text == "C")
            {
                // Type "C" binds the b_dt_cbo session table directly, with no copy taken.
                DataTable bang1 = se.b_dt_cbo;
                bang.P_DOI_VTRI(ref bang1, "ma", "ten");
                ma_dt.DataSource = bang1;
            }
            else if (loai_dt.Text == "D")
            {
                // Type "D" starts from the unit table. It then passes a copy of the customer table
                // through P_BO_HANG for loai "1" and "3", and through P_BO_COT. P_THEM_HANG adds
                // the result to bang1, so one list holds both sources.
                DataTable bang1 = se.b_dt_dvi;
                bang.P_DOI_VTRI(ref bang1, "ma", "ten");
                DataTable dutru = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dutru, "loai", "1");
                bang.P_BO_HANG(ref dutru, "loai", "3");
                bang.P_BO_COT(ref dutru, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "di_dong", "dien_thoai", "email", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giao_nhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_tat", "ten_e", "cong_no", "dchi_lh", "giaonhan", "mat_khau" });
                bang.P_THEM_HANG(ref bang1, dutru);
                ma_dt.DataSource = bang1;
            }
        }

        private void ma_dt_Leave(object sender, EventArgs e)
        {
            if (ma_dt.Text.Trim() != "")
            {
                try
                {
                    ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text;
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Also stores the selected "ma" in ma_cbo.ten, so later code can read the chosen code from
        /// that property.
        /// </summary>
        private void ma_cbo_Leave(object sender, EventArgs e)
        {
            if (ma_cbo.Text.Trim() != "")
            {
                try
                {
                    ma_cbo.Text = ma_cbo.SelectedRow.Cells["ma"].Text;
                    ma_cbo.ten = ma_cbo.SelectedRow.Cells["ma"].Text;
                }
                catch
                {

                }
            }
        }

        private void lbl16_Click(object sender, EventArgs e)
        {

        }

        private void ma_kh_moi_Leave(object sender, EventArgs e)
        {
            if (ma_kh_moi.Text.Trim() != "")
            {
                try
                {
                    ma_kh_moi.Text = ma_kh_moi.SelectedRow.Cells["ma"].Text;
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Components are disposed only during explicit disposal and when the container exists.
        /// base.Dispose runs in every case.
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
