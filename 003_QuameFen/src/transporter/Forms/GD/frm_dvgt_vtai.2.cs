/*
 * Lets the user pick add-on services with their charges for each bill number and keeps the picks
 * in the shared table se.dv_gt. The constructor stores the bill's details and calls P_LKE, which
 * fills gr_lke with the bill numbers found in se.dv_gt and gr_dv with the service list from
 * BP_MA_KGIA_LKE. On Load the passed bill is activated and CHUYEN_HANG copies its stored services
 * into gr_dv. Clicking the Chọn cell toggles a service, and TINH_CUOC prices it using the owner
 * form's gr_lke row and chk_nt box, so the form must be shown with an Owner. btnNhap merges
 * gr_dv's rows, tagged with SO_HIEU, into se.dv_gt and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
namespace transporter.Forms.GD
{
    public partial class frm_dvgt_vtai : fnhap
    {
        private string id = "0";
        /// <summary>
        /// The constructor fills these, but TINH_CUOC overwrites b_phat, b_ma_kh, b_ma_dtac,
        /// b_kluong, b_huyen and b_cuoc_chinh from the owner's grid before each price query.
        /// </summary>
        private string b_ngay_ht, b_ma_kh, b_ma_dtac, b_so_hieu, b_kluong, b_goc, b_phat, b_huyen, b_cuoc_chinh, b_ma_vung, b_ma_dv,b_gui_tu; DataTable b_cod = null, b_kh = null, b_dtac = null;

        public frm_dvgt_vtai(string so_hieu_goc, string ma_kh, string ma_dtac, string kluong, string goc, string phat, string huyen, string cuoc_chinh, string ma_vung, string ngay_ht, string b_dv_goc,string gui_tu)
        {
            InitializeComponent();
            // Commas are stripped from the weight, so "1,250" is stored as "1250".
            b_ma_kh = ma_kh; b_ma_dtac = ma_dtac; b_ngay_ht = ngay_ht; b_so_hieu = so_hieu_goc; b_kluong = kluong.Replace(",", "");
            b_goc = goc; b_phat = phat; b_huyen = huyen; b_cuoc_chinh = cuoc_chinh; b_ma_vung = ma_vung; b_ma_dv = b_dv_goc; b_ngay_ht = ngay_ht; b_gui_tu = gui_tu;
            so_hieu.Text = so_hieu_goc;
            // P_LKE runs before Load, so gr_lke is already bound when frm_dvgt_Load searches it.
            P_LKE();
        }

        private void btnNhap_Click(object sender, EventArgs e)
        {
            DataTable dv = grid2.Fdt_GRID_BANG(gr_dv, new string[] { "ma", "cuoc", "chon", "cuoc_dtac" });
            bang.P_BO_HANG(ref dv, "chon", "K");
            // Each row is tagged with this bill number so it can be told apart from other bills'
            // rows in se.dv_gt.
            bang.P_THEM_COL(ref dv, "SO_HIEU", b_so_hieu);
            try
            {
                bang.P_BO_HANG(ref se.dv_gt, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.dv_gt, dv);
            }
            catch
            {
                // If either call above throws, the shared table is replaced outright by a copy of
                // this bill's rows, and anything it held before is lost.
                se.dv_gt = dv.Copy();
            }
            this.Close();
        }
        private void P_LKE()
        {
            try
            {
                DataTable dtGr = new DataTable();
                if (se.dv_gt != null)
                    dtGr = se.dv_gt.Copy();
                bang.P_BO_COT(ref dtGr, new string[] { "ma", "cuoc", "kgia", "chon", "cuoc_dtac" });
                // ma collects the bill numbers already seen, each wrapped in commas.
                string ma = "", so_hieu = "";
                for (int i = 0; i < dtGr.Rows.Count; i++)
                {
                    // Wrapping in commas keeps "A" from matching inside "AB": ",A," is not found
                    // in ",,AB,,". For rows A, A, B, the second A is blanked and ma ends as
                    // ",,A,,,,B,,".
                    so_hieu = "," + dtGr.Rows[i]["so_hieu"].ToString() + ",";
                    if (ma.Contains(so_hieu))
                    {
                        dtGr.Rows[i]["so_hieu"] = "";
                    }
                    else
                    {
                        ma = ma + "," + so_hieu + ",";
                    }
                }
                bang.P_DON(ref dtGr, "so_hieu");
                // Each binding has its own catch, so a failure in gr_lke does not stop gr_dv from
                // loading.
                try
                {
                    bang.bang_ultra(ref ultraDataSource2, dtGr);
                    gr_lke.DataSource = ultraDataSource2;
                }
                catch { }
                // The service list is queried for the bill's date with the fixed argument 2.
                DataTable dt = dbsql.Fdt_LKE(new object[] { b_ngay_ht, 2 }, "BP_MA_KGIA_LKE");
                try
                {
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    gr_dv.DataSource = ultraDataSource1;
                }
                catch {

                }
            }
            catch (Exception) { }

        }
        private void frm_dvgt_Load(object sender, EventArgs e)
        {
            int n = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            // Fi_TIM_ROW gives -1 when the bill is not in gr_lke, and then nothing is preselected.
            if (n > -1)
            {
                gr_lke.Rows[n].Activate();
                CHUYEN_HANG();
            }
        }

        private void CHUYEN_HANG()
        {
            try
            {
                int index = 0; string ma = "";
                // With no active row this throws, and the outer catch leaves gr_dv unchanged.
                string so_hieu_goc = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                so_hieu.Text = so_hieu_goc;
                for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                {
                    if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu_goc)
                    {
                        // Each stored row has its own catch, so a service code missing from gr_dv
                        // skips only that row.
                        try
                        {
                            ma = se.dv_gt.Rows[i]["ma"].ToString();
                            index = grid2.Fi_TIM_ROW(gr_dv, "ma", ma);
                            gr_dv.Rows[index].Cells["cuoc"].Value = se.dv_gt.Rows[i]["cuoc"].ToString();
                            gr_dv.Rows[index].Cells["cuoc_dtac"].Value = se.dv_gt.Rows[i]["cuoc_dtac"].ToString();
                            gr_dv.Rows[index].Cells["chon"].Value = "C";
                        }
                        catch { }
                    }
                }
            }
            catch (Exception) { }
        }
        private void gr_dv_ClickCell(object sender, ClickCellEventArgs e)
        {
            string ten = gr_dv.ActiveCell.Column.Key.ToUpper(); string i = gr_dv.ActiveCell.Text;
            // Clicks on any column other than Chọn are ignored.
            if (ten == "CHON")
            {
                if (i == "C")
                {
                    gr_dv.ActiveCell.Value = "K";
                    // Unselecting a service resets its charge to "0" without querying the
                    // database.
                    gr_dv.ActiveRow.Cells["cuoc"].Value = "0";
                }
                else
                {
                    gr_dv.ActiveCell.Value = "C";
                    TINH_CUOC();
                }
            }
        }

        private void TINH_CUOC()
        {
            try
            {
                string ma = gr_dv.ActiveRow.Cells["ma"].Value.ToString();
                // The owner form must have controls named gr_lke and chk_nt. If either is missing,
                // the catch below handles the exception.
                DataTable grBk = grid2.Fdt_GRID_BANG((Infragistics.Win.UltraWinGrid.UltraGrid)this.Owner.Controls["gr_lke"]);

                // The group box caption holds the current bill number, set in the constructor and
                // by CHUYEN_HANG.
                int i = bang.Fi_TIM_ROW(grBk, "so_hieu", so_hieu.Text);
                b_phat = grBk.Rows[i]["tinh"].ToString();
                b_ma_kh = grBk.Rows[i]["ma_kh"].ToString();
                b_ma_dtac = grBk.Rows[i]["bang_cuoc"].ToString();
                // The weight is floored to a whole number, so 2.7 becomes 2.
                b_kluong = Math.Floor(chuyen.CSO_SO(grBk.Rows[i]["kluong"].ToString())).ToString();
                b_huyen = grBk.Rows[i]["huyen"].ToString();
                b_cuoc_chinh = grBk.Rows[i]["cuoc_chinh"].ToString();
                Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)this.Owner.Controls["chk_nt"];
                int b_nt;
                // An unchecked chk_nt sends 1 and a checked one sends 0.
                if (!chk_nt.Checked) b_nt = 1; else b_nt = 0;
                object[] sc = new object[] { 2, b_ma_kh, b_ma_dtac, ma, b_kluong, b_phat, b_huyen, b_nt, b_cuoc_chinh, b_gui_tu, b_ngay_ht };
                DataTable dt = dbsql.Fdt_LKE(sc, "CPN_GTRI_CUOC_DV_KGIA_1");
                // Column 0 of the first result row is the charge and column 1 is the cuoc_dtac
                // value.
                gr_dv.ActiveRow.Cells["cuoc"].Value = dt.Rows[0][0].ToString();
                gr_dv.ActiveRow.Cells["cuoc_dtac"].Value = dt.Rows[0][1].ToString();
            }

            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                // On failure the service stays marked "C" but its charge is set to 0.
                gr_dv.ActiveRow.Cells["cuoc"].Value = 0;
            }
          
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }

        private void frm_dvgt_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even when a grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                P_DONG();
            }
        }
        private void P_DONG()
        {
        }

        private void frm_dvgt_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Appending a space changes the owner control's Text, which raises its TextChanged
                // event. Errors, such as a missing owner, are ignored.
                this.Owner.Controls["ret_ma_kh"].Text += " ";

            }
            catch { }
           
        }
    }
}
