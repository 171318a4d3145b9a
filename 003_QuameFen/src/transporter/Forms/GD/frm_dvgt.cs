/*
 * Lets the user choose extra services for a waybill, price each one, and save the choices into the
 * shared session table se.dv_gt. The constructor calls P_LKE, which fills two grids: gr_lke lists
 * the waybills already in se.dv_gt, and gr_dv lists the services loaded from BP_MA_KGIA_LKE. On
 * Load, the waybill passed in is selected and CHUYEN_HANG re-applies its saved services. Clicking
 * the chon column prices the service with CPN_GTRI_CUOC_DV_KGIA_1. btnNhap writes the chosen rows
 * back to se.dv_gt. The owner form must expose controls named gr_lke, chk_nt and ret_ma_kh; when
 * it doesn't, the calls that reach them end up in catch blocks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;

namespace transporter.Forms.GD
{
    public partial class frm_dvgt : fnhap
    {
        /// <summary>
        /// These start as the constructor arguments, but TINH_CUOC overwrites the pricing fields
        /// from the owner's grid before each price lookup.
        /// </summary>
        string b_ngay_ht, b_ma_kh, b_ma_dtac, b_so_hieu,b_kluong,b_goc,b_phat,b_huyen,b_cuoc_chinh,b_ma_vung,b_ma_dv,b_gui_tu;
        string id = "0";
        DataTable b_cod = null, b_kh = null, b_dtac = null;
        public frm_dvgt(String so_hieu_goc, String ma_kh, String ma_dtac, String kluong, String goc, String phat, String huyen, String cuoc_chinh, String ma_vung,String ngay_ht,string b_dv_goc,string gui_tu)
        {
            InitializeComponent();

            b_ma_kh = ma_kh;
            b_ma_dtac = ma_dtac;
            b_ngay_ht = ngay_ht;
            b_so_hieu = so_hieu_goc;

            // Thousands separators are removed from the weight text, so "1,250" becomes "1250".
            b_kluong = kluong.Replace(",", "");
            b_goc = goc;
            b_phat = phat;
            b_huyen = huyen;
            b_cuoc_chinh = cuoc_chinh;
            b_ma_vung = ma_vung;
            b_ma_dv = b_dv_goc;

            b_ngay_ht = ngay_ht;
            b_gui_tu = gui_tu;

            // The group box caption holds the current waybill number. CHUYEN_HANG changes it, and
            // TINH_CUOC reads it back as the lookup key.
            so_hieu.Text = so_hieu_goc;
            // Runs here so both grids are bound before frm_dvgt_Load searches gr_lke.
            P_LKE();           
        }

        private void btnNhap_Click(object sender, EventArgs e)
        {
            // Copies the ma, cuoc, chon and cuoc_dtac columns of gr_dv into a table.
            DataTable dv = grid2.Fdt_GRID_BANG(gr_dv, "ma","cuoc","chon","cuoc_dtac");
            bang.P_BO_HANG(ref dv, "chon", "K");
            // Each saved row is stamped with the constructor's waybill b_so_hieu and the current
            // declared value, even if another waybill was picked in gr_lke.
            bang.P_THEM_COL(ref dv, "SO_HIEU", b_so_hieu);
            bang.P_THEM_COL(ref dv, "KGIA", khai_gia.Value);
            try
            {
                // Rows already saved for this waybill are replaced rather than appended. If that
                // fails, for example while se.dv_gt is still null, the session table becomes a
                // copy of only these rows.
                bang.P_BO_HANG(ref se.dv_gt, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.dv_gt,dv);
            }
            catch
            {
                se.dv_gt = dv.Copy();
            }
            this.Close();
        }
        private void P_LKE()
        {
            try
            {
                DataTable dt = new DataTable();
                if (se.dv_gt != null)
                    dt = se.dv_gt.Copy();
                bang.P_BO_COT(ref dt, "ma","cuoc","kgia","chon","cuoc_dtac");
                String lke = "";
                String sh;
                // Removes repeated waybill numbers by tracking each one seen, wrapped in commas,
                // in lke. For rows A, A, B: the first A is appended to lke, the second finds ",A,"
                // and is blanked, and B is appended. The commas stop "12" from matching inside
                // "123".
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sh = "," + dt.Rows[i]["so_hieu"].ToString() + ",";
                    if (lke.Contains(sh))
                    {
                        dt.Rows[i]["so_hieu"] = "";
                    }
                    else
                    {
                        lke += "," + sh+",";
                    }
                }
                bang.P_DON(ref dt, "so_hieu");
                try
                {
                    bang.bang_ultra(ref ultraDataSource2, dt);
                    gr_lke.DataSource = ultraDataSource2;
                }
                catch
                {

                }

                DataTable dt_dv = dbsql.Fdt_LKE(new object[]{b_ngay_ht,2},"BP_MA_KGIA_LKE");
                try
                {
                    bang.bang_ultra(ref ultraDataSource1, dt_dv);
                    gr_dv.DataSource = ultraDataSource1;
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void frm_dvgt_Load(object sender, EventArgs e)
        {
            // Fi_TIM_ROW gives -1 when the waybill has no saved services, and in that case nothing
            // is restored.
            int d = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if (d > -1)
            {
                gr_lke.Rows[d].Activate();
                CHUYEN_HANG();
            }
        }

        private void CHUYEN_HANG()
        {
            try
            {
                int h;
                String ma;
                // Throws if gr_lke has no active row; the outer catch swallows it.
                String sh = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                so_hieu.Text = sh;
                for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                {
                    if (se.dv_gt.Rows[i]["so_hieu"].ToString() == sh)
                    {
                        try
                        {
                            ma = se.dv_gt.Rows[i]["ma"].ToString();
                            // If a saved code is missing from gr_dv, h is -1, indexing throws, and
                            // only that row is skipped. khai_gia ends up holding the last matching
                            // row's kgia.
                            h = grid2.Fi_TIM_ROW(gr_dv, "ma", ma);                            
                            gr_dv.Rows[h].Cells["cuoc"].Value = se.dv_gt.Rows[i]["cuoc"].ToString();
                            gr_dv.Rows[h].Cells["cuoc_dtac"].Value = se.dv_gt.Rows[i]["cuoc_dtac"].ToString();
                            gr_dv.Rows[h].Cells["chon"].Value = "C";
                            khai_gia.Value = se.dv_gt.Rows[i]["kgia"].ToString();                           
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void gr_dv_ClickCell(object sender, ClickCellEventArgs e)
        {
            String a;
            a = gr_dv.ActiveCell.Column.Key.ToUpper();
            String chon;
            chon = gr_dv.ActiveCell.Text;

            // Only the chon column toggles between "C" and "K". Deselecting clears the fee, and
            // selecting prices the service immediately.
            if (a == "CHON")
            {
                if (chon == "C")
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
                String ma = gr_dv.ActiveRow.Cells["ma"].Value.ToString();
                // This reads the owner form's gr_lke, not this form's, and finds the row whose
                // so_hieu matches the group box caption.
                DataTable dt_lke = grid2.Fdt_GRID_BANG((Infragistics.Win.UltraWinGrid.UltraGrid)this.Owner.Controls["gr_lke"]);
                int kgia=chuyen.OBJ_I(khai_gia.Value);
                int i = bang.Fi_TIM_ROW(dt_lke, "so_hieu", so_hieu.Text);
                b_phat = dt_lke.Rows[i]["tinh"].ToString();
                b_ma_kh = dt_lke.Rows[i]["ma_kh"].ToString();
                b_ma_dtac = dt_lke.Rows[i]["bang_cuoc"].ToString();
                // The weight is floored to whole units, so 2.7 becomes 2.
                b_kluong = Math.Floor(chuyen.CSO_SO(dt_lke.Rows[i]["kluong"].ToString())).ToString();
                b_huyen = dt_lke.Rows[i]["huyen"].ToString();
                b_cuoc_chinh = dt_lke.Rows[i]["cuoc_chinh"].ToString();
                UltraCheckEditor chk_nt = (UltraCheckEditor)this.Owner.Controls["chk_nt"];
                int nt;
                // nt is 0 when the owner's chk_nt is checked, otherwise 1.
                if (chk_nt.Checked) nt = 0; else nt = 1;
                DataTable dt = dbsql.Fdt_LKE(new object[] { 2,b_ma_kh, b_ma_dtac, ma, b_kluong, b_phat, b_huyen, nt,kgia,b_cuoc_chinh,b_gui_tu,b_ngay_ht}, "CPN_GTRI_CUOC_DV_KGIA_1");
                // Column 0 of the first result row is the service fee and column 1 is the
                // cuoc_dtac value.
                gr_dv.ActiveRow.Cells["cuoc"].Value = dt.Rows[0][0].ToString();
                gr_dv.ActiveRow.Cells["cuoc_dtac"].Value = dt.Rows[0][1].ToString();
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing owner control, an unknown waybill or an empty
                // result, sets the fee to 0 and leaves chon at "C".
                gr_dv.ActiveRow.Cells["cuoc"].Value = 0;
            }
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }

        private void frm_dvgt_KeyDown(object sender, KeyEventArgs e)
        {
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
                // Changing the owner's ret_ma_kh text raises that control's TextChanged handlers.
                // The catch ignores a missing owner or control.
                this.Owner.Controls["ret_ma_kh"].Text += " ";
            }
            catch
            {
            }
        }
    }
}
