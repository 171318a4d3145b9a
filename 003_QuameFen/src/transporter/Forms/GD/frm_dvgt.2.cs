/*
 * Edits the extra services for one bill and keeps them in the shared table se.dv_gt, keyed by
 * so_hieu. The constructor stores the bill's shipping values and calls P_LKE, which fills gr_lke
 * with the bill numbers already saved in se.dv_gt and fills gr_dv with the service list from
 * BP_MA_KGIA_LKE. Choosing a bill in gr_lke, or finding the passed-in bill on Load, runs
 * CHUYEN_HANG, which copies that bill's saved rows back into gr_dv. Ticking a service runs
 * TINH_CUOC to fetch its charge from the database. btnNhap_Click writes the bill's rows back into
 * se.dv_gt and closes the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
namespace transporter.Forms.GD
{
    public partial class frm_dvgt : fnhap
    {       
        /// <summary>
        /// These hold the constructor's arguments. Before each charge lookup, TINH_CUOC overwrites
        /// b_phat, b_ma_kh, b_ma_dtac, b_kluong, b_huyen and b_cuoc_chinh from the owner's gr_lke
        /// row.
        /// </summary>
        string b_ngay_ht;
        string b_ma_kh;
        string b_ma_dtac;
        string b_so_hieu;
        string b_kluong;
        string b_goc;
        string b_phat;
        string b_huyen;
        string b_cuoc_chinh;
        string b_ma_vung;
        string b_ma_dv;
        string b_gui_tu;
        String id = "0";
        DataTable b_cod = null;
        DataTable b_kh = null;
        DataTable b_dtac = null;

        public frm_dvgt(string so_hieu_goc, string ma_kh, string ma_dtac, 
            string kluong, string goc, string phat, string huyen, string cuoc_chinh,string ma_vung,
            String ngay_ht, string b_dv_goc, string gui_tu)
        {
            InitializeComponent();
            b_ma_kh = ma_kh;
            b_ma_dtac = ma_dtac;
            b_ngay_ht = ngay_ht;
            b_so_hieu = so_hieu_goc;
            // Thousands separators are stripped, so "1,250" is stored as "1250".
            b_kluong = kluong.Replace(",", "");
            b_goc = goc;
            b_phat = phat;
            b_huyen = huyen;
            b_cuoc_chinh = cuoc_chinh;
            b_ma_vung = ma_vung;
            b_ma_dv = b_dv_goc;
            b_ngay_ht = ngay_ht;
            b_gui_tu = gui_tu;
            so_hieu.Text = so_hieu_goc;
            // P_LKE runs here, before Load, so gr_lke is already filled when Load searches it for
            // the bill.
            P_LKE();
        }
        private void btnNhap_Click(object sender, EventArgs e)
        {
            // Each row is tagged with SO_HIEU and KGIA so that se.dv_gt can later be filtered by
            // bill and the declared value restored.
            DataTable dt1 = grid2.Fdt_GRID_BANG(gr_dv, "ma","cuoc","chon","cuoc_dtac");
            bang.P_BO_HANG(ref dt1, "chon", "K");
            bang.P_THEM_COL(ref dt1, "SO_HIEU", b_so_hieu);
            bang.P_THEM_COL(ref dt1, "KGIA", khai_gia.Value);
            try
            {
                // Any earlier rows of this bill are removed before the new ones are appended. If
                // se.dv_gt is null or either call throws, the catch replaces the whole shared
                // table with this bill's rows alone.
                bang.P_BO_HANG(ref se.dv_gt, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.dv_gt, dt1);
            }
            catch { se.dv_gt = dt1.Copy(); }
            this.Close();
        }
        private void P_LKE()
        {
            try
            {
                DataTable dt = new DataTable();
                // The work is done on a copy, so se.dv_gt keeps its columns for CHUYEN_HANG and
                // btnNhap_Click.
                if (se.dv_gt != null) dt = se.dv_gt.Copy();
                bang.P_BO_COT(ref dt, "ma","cuoc","kgia","chon","cuoc_dtac");
                string id1 = "";
                string id2 = "";
                // id1 collects each bill number seen, wrapped in commas, and any later row with a
                // number already seen has its so_hieu blanked. For rows A, A, B: the first A makes
                // id1 ",,A,,". The second A finds ",A," in it and is blanked, and B is then
                // appended.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    id2 = "," + dt.Rows[i]["so_hieu"].ToString() + ",";
                    if (id1.Contains(id2))
                    {
                        dt.Rows[i]["so_hieu"]="";
                    }
                    else
                    {
                        id1 = id1 +","+ id2 + ","; ;
                    }
                }
                bang.P_DON(ref dt, "so_hieu");
              
                try
                {
                    bang.bang_ultra(ref ultraDataSource2, dt);
                    gr_lke.DataSource = ultraDataSource2;

                }
                catch { }
                // The service list is loaded for the form's date with the argument 2, and every
                // later grid step works on this list.
                DataTable d1u = dbsql.Fdt_LKE(new object[] { this.b_ngay_ht,2}, "BP_MA_KGIA_LKE");
                try
                {

                    bang.bang_ultra(ref ultraDataSource1, d1u);
                    gr_dv.DataSource = ultraDataSource1;

                }
                catch { }
               

            }
            catch (Exception ex)
            {
            }
        }
      
        private void frm_dvgt_Load(object sender, EventArgs e)
        {
            // A result of -1 means the bill has no saved services, so no row is activated or
            // loaded.
            int i=grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if (i > -1)
            {
                gr_lke.Rows[i].Activate();
                CHUYEN_HANG();
            }
        }

        private void CHUYEN_HANG()
        {
            try
            {
                int i = 0;
                string ma = "";
                // If gr_lke has no active row this throws, and the outer catch then skips the
                // load.
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                this.so_hieu.Text = so_hieu;

                // Every saved row of this bill ticks its service as C and restores both charges.
                // khai_gia ends with the kgia of the last match, and btnNhap_Click gives one
                // bill's rows the same value. If a service is missing from gr_dv, the inner catch
                // skips that row.
                for (int i1 = 0; i1 < se.dv_gt.Rows.Count; i1++)
                {
                    if (se.dv_gt.Rows[i1]["so_hieu"].ToString() == so_hieu)
                    {
                        try
                        {
                            ma = se.dv_gt.Rows[i1]["ma"].ToString();

                            i = grid2.Fi_TIM_ROW(gr_dv, "ma", ma);
                            gr_dv.Rows[i].Cells["cuoc"].Value = se.dv_gt.Rows[i1]["cuoc"].ToString();
                            gr_dv.Rows[i].Cells["cuoc_dtac"].Value = se.dv_gt.Rows[i1]["cuoc_dtac"].ToString();
                            gr_dv.Rows[i].Cells["chon"].Value = "C";
                            khai_gia.Value = se.dv_gt.Rows[i1]["kgia"].ToString();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void gr_dv_ClickCell(object sender, ClickCellEventArgs e)
        {
            // The key is upper-cased so that "chon" matches "CHON" whatever its case.
            string ma_cot = gr_dv.ActiveCell.Column.Key.ToUpper();
            string gtri = gr_dv.ActiveCell.Text;
            if (ma_cot == "CHON")
            {
                // Unticking a service zeroes its charge. Ticking it sets C first and then asks the
                // database for the price.
                if (gtri == "C")
                {
                    gr_dv.ActiveCell.Value = "K";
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

                string m_ma = gr_dv.ActiveRow.Cells["ma"].Value.ToString();
                // This needs Owner to be set and to hold the controls gr_lke and chk_nt. Without
                // them the call throws and the catch sets the charge to 0.
                DataTable dtx = grid2.Fdt_GRID_BANG(this.Owner.Controls["gr_lke"] as UltraGrid);

                int i_khai_gia = chuyen.OBJ_I(this.khai_gia.Value);
                // The owner's row is found by the bill number shown in the group box caption.
                int m_i = bang.Fi_TIM_ROW(dtx, "so_hieu", this.so_hieu.Text);
                b_phat = dtx.Rows[m_i]["tinh"].ToString();
                b_ma_kh = dtx.Rows[m_i]["ma_kh"].ToString();
                b_ma_dtac = dtx.Rows[m_i]["bang_cuoc"].ToString();
                // Math.Floor drops the fraction, so a weight that converts to 2.7 is sent as 2.
                b_kluong = Math.Floor(chuyen.CSO_SO(dtx.Rows[m_i]["kluong"].ToString())).ToString(); 
                b_huyen = dtx.Rows[m_i]["huyen"].ToString();
                b_cuoc_chinh = dtx.Rows[m_i]["cuoc_chinh"].ToString();
                UltraCheckEditor chk_nt = (UltraCheckEditor)this.Owner.Controls["chk_nt"];
                int nt;
                // A ticked chk_nt sends 0, and otherwise 1 is sent.
                if (chk_nt.Checked==true) { nt = 0; } else { nt = 1 ; }
                // The values are passed by position, so their order must match the parameters of
                // CPN_GTRI_CUOC_DV_KGIA_1.
                object[] m_obj ={2,b_ma_kh,b_ma_dtac,m_ma, b_kluong,
                                       b_phat,b_huyen,nt,
                                       i_khai_gia,b_cuoc_chinh ,b_gui_tu,b_ngay_ht}; 

                DataTable dtgr = dbsql.Fdt_LKE(m_obj, "CPN_GTRI_CUOC_DV_KGIA_1");
                // The result's first row supplies the charge in column 0 and cuoc_dtac in column
                // 1.
                gr_dv.ActiveRow.Cells["cuoc"].Value = dtgr.Rows[0][0].ToString();
                gr_dv.ActiveRow.Cells["cuoc_dtac"].Value = dtgr.Rows[0][1].ToString();

            }
            catch (Exception ex)
            {
                // On any failure, chon stays C while the charge is set to 0.
                gr_dv.ActiveRow.Cells["cuoc"].Value = 0;
            }
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
             CHUYEN_HANG();
        }

        private void frm_dvgt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { P_DONG(); return; }
        }
        private void P_DONG() 
        {
        }

        private void frm_dvgt_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A space is appended to the owner's ret_ma_kh text each time the form closes. Any
                // failure, such as having no owner, is ignored.
                this.Owner.Controls["ret_ma_kh"].Text = this.Owner.Controls["ret_ma_kh"].Text + " ";
            }
            catch { }
        } 
    }
}
