/*
 * Handles input on the report form's code fields. F1 opens a lookup form owned by this form, Enter
 * checks the typed code with dbsql.Fdt_LKE using a query chosen by ten_bao_cao, and each Leave
 * handler swaps the typed text for the "ma" cell of the selected row. The value of loai_dt decides
 * which prepared table is bound to ma_dt. The Excel button hands off to chon_bc.
 */
using System ;
using System.Data ;
using System.Windows.Forms ;
using Infragistics.Win.UltraWinGrid ;
using CrystalDecisions.CrystalReports.Engine ;
using CrystalDecisions.Shared ;
using Cthuvien ;
using QuameFen.Forms ;

namespace QuameFen.Forms {
    public partial class xem_bao_cao : fnhap {
        private void ma_kh_KeyDown(object sender, KeyEventArgs e) {
            if ( e.KeyCode == Keys.F1 ) {
                // Both "bd3_kh" and "bd3_doitac" share the BP_MA_CN_KH lookup. Any other report
                // name makes F1 do nothing here.
                if ( ten_bao_cao == "bd3_kh" || ten_bao_cao == "bd3_doitac" ) {
                    // An instance returned by form2.Ff_MO is reused. A new one is made only when
                    // that call gives null. Setting Owner to this links the lookup to this form
                    // before it is shown.
                    BP_MA_CN_KH f = ( BP_MA_CN_KH ) form2.Ff_MO( "BP_MA_CN_KH" ) ;
                    if ( f == null ) f = new BP_MA_CN_KH() ;
                    f.Owner = this ;
                    f.Show() ;
                    f.Activate() ;
                }
                else if ( ten_bao_cao == "bd3_tinh" ) {
                    BP_ma_tinh f = ( BP_ma_tinh ) form2.Ff_MO( "BP_ma_tinh" ) ;
                    if ( f == null ) f = new BP_ma_tinh() ;
                    f.Owner = this ;
                    f.Show() ;
                    f.Activate() ;
                }
            }
            // Enter is checked only for "bd3_kh" and "bd3_tinh". Codes typed under "bd3_doitac"
            // pass without a query.
            if ( e.KeyCode == Keys.Return ) {
                if ( ten_bao_cao == "bd3_kh" ) {
                    object[] _param = { ma_kh.Text } ;
                    // An empty result means the code is unknown, so the user is told and focus
                    // returns to ma_kh. A code with at least one matching row passes silently.
                    DataTable dt = dbsql.Fdt_LKE( _param, "CPN_MA_KH_TEN" ) ;
                    if ( dt.Rows.Count == 0 ) {
                        MessageBox.Show( "Mã khách hàng chưa khai báo" ) ;
                        ma_kh.Focus() ; return ;
                    }
                }
                else if ( ten_bao_cao == "bd3_tinh" ) {
                    // Here the text is passed as a single object rather than inside an object
                    // array as in the customer branch.
                    DataTable dt = dbsql.Fdt_LKE( ( object ) ma_kh.Text, "CPN_MA_TINH_MA_BCHINH" ) ;
                    if ( dt.Rows.Count == 0 ) {
                        MessageBox.Show( "Mã tỉnh chưa khai báo" ) ;
                        ma_kh.Focus() ; return ;
                    }
                }
            }
        }
        private void ret_ma_kh_TextChanged(object sender, EventArgs e) {
            ma_kh.Text = ret_ma_kh.Text;
        }
        private void btn_excel_Click(object sender, EventArgs e) {
            chon_bc( "E" ) ;
        }

        /// <summary>
        /// Unlike ma_kh_KeyDown, this handler opens BP_MA_CN_KH for every report name.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e) {
            if ( e.KeyCode == Keys.F1 ) {
                {
                    BP_MA_CN_KH f = ( BP_MA_CN_KH ) form2.Ff_MO( "BP_MA_CN_KH" ) ;
                    if ( f == null ) f = new BP_MA_CN_KH() ;
                    f.Owner = this ;
                    f.Show() ;
                    f.Activate() ;
                }
            }
        }
        private void chk_tt_CheckedChanged(object sender, EventArgs e) {
        }
        private void ma_kh_Leave(object sender, EventArgs e) {
            // Blank text is left alone. Otherwise, if SelectedRow is null or lacks a "ma" cell,
            // the exception is swallowed and the typed text is kept.
            if ( ma_kh.Text.Trim() != "" ) {
                try { 
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }
        private void ma_dtac_Leave(object sender, EventArgs e) {
            if ( ma_dtac.Text.Trim() != "" ) {
                try { 
                    ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }
        private void loai_dt_ValueChanged(object sender, EventArgs e) {
            se.se_nsd r = se.Fse_KTRA() ;
            if ( loai_dt.Text == "K" ) {
                // Copy() gives a separate table, so the bang calls below do not touch
                // se.b_dt_ma_kh itself.
                DataTable b_kh = se.b_dt_ma_kh.Copy() ;
                // The two branches differ only in which name column survives. Unit "370" keeps
                // ten_tat and drops ten, then pairs ten_tat with ma. Every other unit does the
                // reverse.
                if ( r.ma_dvi == "370" ) {
                    bang.P_BO_HANG( ref b_kh, "loai", "2" ) ;
                    bang.P_BO_COT( ref b_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" } ) ;
                    bang.P_DOI_VTRI( ref b_kh, "ma", "ten_tat" ) ;
                }
                else {
                    bang.P_BO_HANG( ref b_kh, "loai", "2" ) ;
                    bang.P_BO_COT( ref b_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" } ) ;
                    bang.P_DOI_VTRI( ref b_kh, "ma", "ten" ) ;
                }
                ma_dt.DataSource = b_kh ;
            }
            else if ( loai_dt.Text == "C" ) {
                // No copy is taken for "C", so P_DOI_VTRI receives the table that se.b_dt_cbo
                // refers to.
                DataTable b_cbo = se.b_dt_cbo ;
                bang.P_DOI_VTRI(ref b_cbo, "ma", "ten");
                ma_dt.DataSource = b_cbo ;
            }
            else if ( loai_dt.Text == "D" ) {
                DataTable dt_dvi = se.b_dt_dvi ;
                bang.P_DOI_VTRI(ref dt_dvi , "ma", "ten");
                // For "D", the customer copy goes through P_BO_HANG for "loai" values "1" and "3"
                // and has its columns trimmed. It is then handed to P_THEM_HANG together with the
                // unit table, which is what gets bound.
                DataTable bkh = se.b_dt_ma_kh.Copy() ;
                bang.P_BO_HANG( ref bkh, "loai", "1" ) ;
                bang.P_BO_HANG( ref bkh, "loai", "3" ) ;
                bang.P_BO_COT( ref bkh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "di_dong", "dien_thoai", "email", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giao_nhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_tat", "ten_e", "cong_no", "dchi_lh", "giaonhan", "mat_khau"} ) ;
                bang.P_THEM_HANG( ref dt_dvi, bkh ) ;
                ma_dt.DataSource = dt_dvi ;
            }
        }
        private void ma_dt_Leave(object sender, EventArgs e) {
            if ( ma_dt.Text.Trim() != "" ) {
                try { 
                    ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }
        private void ma_cbo_Leave(object sender, EventArgs e) {
            if ( ma_cbo.Text.Trim() != "" ) {
                try { 
                    ma_cbo.Text = ma_cbo.SelectedRow.Cells["ma"].Text ;
                    // Both Text and ten receive the "ma" cell value, not a name column.
                    ma_cbo.ten = ma_cbo.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }
        private void lbl16_Click(object sender, EventArgs e) {

        }

        private void ma_kh_moi_Leave(object sender, EventArgs e) {
            if ( ma_kh_moi.Text.Trim() != "" ) {
                try { 
                    ma_kh_moi.Text = ma_kh_moi.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }
    }
}
