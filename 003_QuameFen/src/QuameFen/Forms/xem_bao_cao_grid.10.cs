/*
 * Event handlers for a grid form that work on code-entry fields. F1 in ma_kh opens a picker form
 * owned by this form, and Enter checks the typed code with a database lookup; the value of
 * ten_bao_cao decides which picker and which lookup run. Each Leave handler replaces the typed
 * text with the "ma" cell of the selected row. Changing loai_dt picks one of the shared se tables,
 * reshapes it and binds it to ma_dt. Dispose frees the designer components before the base form.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Cthuvien;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

using System.Data.SqlClient;

using Infragistics.Win.UltraWinGrid;

using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using ClosedXML.Excel;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : Cthuvien.fnhap
    {
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // "bd3_kh" and "bd3_doitac" share one picker and "bd3_tinh" gets another; any
                // other ten_bao_cao makes F1 do nothing.
                if (ten_bao_cao == "bd3_kh" || ten_bao_cao == "bd3_doitac")
                {
                    BP_MA_CN_KH so = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    // When Ff_MO returns null, a new picker is built. Setting Owner before Show
                    // keeps the picker tied to this form, and Activate brings it to the front.
                    if (so == null) so = new BP_MA_CN_KH();
                    so.Owner = this;
                    so.Show();
                    so.Activate();
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh so = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (so == null) so = new BP_ma_tinh();
                    so.Owner = this;
                    so.Show();
                    so.Activate();
                }
            }
            // Only "bd3_kh" and "bd3_tinh" are checked on Enter. An empty result shows a message
            // and puts focus back on ma_kh.
            if (e.KeyCode == Keys.Enter)
            {
                if (ten_bao_cao == "bd3_kh")
                {
                    // This lookup takes an object array of parameters, while the one for
                    // "bd3_tinh" below takes the plain text.
                    object[] pa = { ma_kh.Text };
                    DataTable dtm = dbsql.Fdt_LKE(pa, "CPN_MA_KH_TEN");
                    if (dtm.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã khách hàng chưa khai báo");
                        ma_kh.Focus();
                        return;
                    }
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    DataTable dt = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã tỉnh chưa khai báo");
                        ma_kh.Focus();
                        return;
                    }
                }
            }
        }

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Any edit to ret_ma_kh is copied straight into ma_kh, so both controls show the same
            // code.
            ma_kh.Text = ret_ma_kh.Text;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // The export mode is passed as "E"; chon_bc decides what happens with it.
            chon_bc("E");
        }

        /// <summary>
        /// Same F1 picker as in ma_kh_KeyDown, but here it opens whatever ten_bao_cao holds.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH so = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (so == null) so = new BP_MA_CN_KH();
                so.Owner = this;
                so.Show();
                so.Activate();
            }
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ma_kh_Leave(object sender, EventArgs e)
        {
            // Blank text is left alone. Otherwise the text becomes the code in the "ma" cell of
            // the selected row. If there is no selected row or no such cell, the empty catch keeps
            // the text as typed.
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

        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            // The se_nsd value is read only for its ma_dvi, which picks the column layout for "K".
            se.se_nsd fm = se.Fse_KTRA();
            if (loai_dt.Text == "K")
            {
                // Copy gives the ref calls below a private table, so se.b_dt_ma_kh itself is not
                // reshaped.
                DataTable db = se.b_dt_ma_kh.Copy();
                // The two column lists differ only in that unit "370" drops "ten" and keeps
                // "ten_tat", while the other branch does the reverse. P_DOI_VTRI is then given the
                // name column that remains.
                if (fm.ma_dvi == "370")
                {
                    bang.P_BO_HANG(ref db, "loai", "2");
                    bang.P_BO_COT(ref db, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                    bang.P_DOI_VTRI(ref db, "ma", "ten_tat");
                }
                else
                {
                    bang.P_BO_HANG(ref db, "loai", "2");
                    bang.P_BO_COT(ref db, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                    bang.P_DOI_VTRI(ref db, "ma", "ten");
                }
                ma_dt.DataSource = db;
            }
            else if (loai_dt.Text == "C")
            {
                DataTable db = se.b_dt_cbo;
                bang.P_DOI_VTRI(ref db, "ma", "ten");
                ma_dt.DataSource = db;

            }
            else if (loai_dt.Text == "D")
            {
                // For "D", rows taken from a copy of the customer table are added to the unit
                // table. That copy is passed through two P_BO_HANG calls with "loai" values "1"
                // and "3" and trimmed to a few columns first.
                DataTable db = se.b_dt_dvi;
                bang.P_DOI_VTRI(ref db, "ma", "ten");
                DataTable tt = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref tt, "loai", "1");
                bang.P_BO_HANG(ref tt, "loai", "3");
                bang.P_BO_COT(ref tt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "di_dong", "dien_thoai", "email", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giao_nhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_tat", "ten_e", "cong_no", "dchi_lh", "giaonhan", "mat_khau" });

                bang.P_THEM_HANG(ref db, tt);
                ma_dt.DataSource = db;
            }
        }

        private void ma_dt_Leave(object sender, EventArgs e)
        {
            if (ma_dt.Text.Trim() != "")
            {
                try
                {
                    // Same rule as ma_kh_Leave: the text is replaced by the selected row's "ma"
                    // code, and a failure keeps the typed text.
                    ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        private void ma_cbo_Leave(object sender, EventArgs e)
        {
            if (ma_cbo.Text.Trim() != "")
            {
                try
                {
                    ma_cbo.Text = ma_cbo.SelectedRow.Cells["ma"].Text;
                    // The ten property gets the same "ma" code as Text.
                    ma_cbo.ten = ma_cbo.SelectedRow.Cells["ma"].Text;
                }
                catch { }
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
                catch { }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose and not from a finalizer, and
            // only if the designer created it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
