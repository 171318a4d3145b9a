/*
 * Looks up the lines of the code typed in txtma_bke for the partner in ma_dtac and adds those not
 * already in gr_lke to the grid. The first result table holds the lines and the second holds
 * header data that fills b_so_id_ctu, ten_ctu, ma_dtac and ngay_dk_den. Only the first surviving
 * row gets a COD surcharge, 10% VAT and a stt number before the table goes to bang.bang_ultra and
 * gr_lke is rebound to ultraDataSource1.
 */
using ClosedXML.Excel;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Windows.Forms;

namespace transporter.Forms.KT

{
    public partial class bke_di_239 : Cthuvien.fnhap {
        private void BILL_CT_MA_BKE()
        {
            P_MOI();
            // The code is upper-cased before lookup, and ma_dtac.Value is read here before the
            // header data may overwrite it further down.
            string b_ma_bke = txtma_bke.Text.ToUpper();
            DataSet lke_fds = new DataSet();
            DataTable ctu_new = new DataTable();
            DataTable dt_new = new DataTable();
            Object[] _p1 = { b_ma_bke, ma_dtac.Value};  

            try
            {
                // On SqlException the message is shown and both tables stay empty, so the else
                // branch below just refocuses txtma_bke.
                lke_fds = dbsql.Fds_LKE(_p1, "CPN_BILL_DI_CUOC_CT_MA_BKE_163");
                dt_new = lke_fds.Tables[0];

                ctu_new = lke_fds.Tables[1];
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }

            if (dt_new.Rows.Count > 0)
            {
                DataTable v_dtb = grid2.Fdt_GRID_BANG(gr_lke);

                // Duplicates are only marked "Xóa" inside the loop and removed afterwards by
                // P_BO_HANG, so row indexes do not shift while iterating.
                for (int i = 0; i < dt_new.Rows.Count; i++)
                {
                    string so_hieu = dt_new.Rows[i]["so_hieu"].ToString();

                    if (bang.Fi_TIM_ROW(v_dtb, "so_hieu", so_hieu) >= 0)
                    {
                        dt_new.Rows[i]["so_hieu"] = "Xóa";
                    }
                }
                bang.P_BO_HANG(ref dt_new, "so_hieu", "Xóa");
            }

            if (dt_new.Rows.Count > 0)
            {
                // The surcharge is computed only when cod is neither blank nor "0", and it is
                // written into cuoc_bs of row 0 only.
                if (dt_new.Rows[0]["cod"].ToString().Trim() != "" & dt_new.Rows[0]["cod"].ToString().Trim() != "0")
                {
                    int giatri = int.Parse(dt_new.Rows[0]["cod"].ToString().Trim());
                    string tinh = dt_new.Rows[0]["tinh"].ToString().Trim();
                    string huyen = dt_new.Rows[0]["huyen"].ToString().Trim();

                    int cuoc_bs = P_HOI_CUOC_COD(giatri, tinh, huyen);
                    dt_new.Rows[0]["cuoc_bs"] = cuoc_bs.ToString();
                    
               }
               if (chk_vat.Checked)
                {
                    // VAT is added only when the stored vat text is exactly "0.0000", so rows that
                    // already carry VAT are left alone.
                    if (dt_new.Rows[0]["vat"].ToString().Trim() == "0.0000")
                    {
                        if (dt_new.Rows[0]["ma_nt"].ToString() == "VND")
                        {
                            // VND amounts are rounded to whole units, e.g. tong 1234567.6 gives
                            // vat 123457 and tong 1234568 + 123457 = 1358025.
                            dt_new.Rows[0]["vat"] = Math.Round((double.Parse(dt_new.Rows[0]["tong"].ToString()) * 0.1), 0);
                            dt_new.Rows[0]["tong"] = Math.Round(double.Parse(dt_new.Rows[0]["tong"].ToString()), 0) + double.Parse(dt_new.Rows[0]["vat"].ToString());
                        }
                        else
                        {
                            dt_new.Rows[0]["vat"] = double.Parse(dt_new.Rows[0]["tong"].ToString()) * 0.1;
                            dt_new.Rows[0]["tong"] = double.Parse(dt_new.Rows[0]["tong"].ToString()) + double.Parse(dt_new.Rows[0]["vat"].ToString());
                            // Other currencies keep unrounded amounts, so the three money columns
                            // get the two-decimal format "###.###.###.##".
                            string v_format = "###.###.###";
                            v_format = v_format + ".##";
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = v_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = v_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = v_format;
                        }
                    }
                }

                if (ctu_new.Rows.Count > 0)
                {
                    // b_so_id_ctu falls back to "0" when the header has none.
                    if (ctu_new.Rows[0]["so_id_ctu"].ToString() != "0")
                    {
                        b_so_id_ctu = ctu_new.Rows[0]["so_id_ctu"].ToString();
                    }
                    else
                    {
                        b_so_id_ctu = "0";
                    }
                    if (ctu_new.Rows[0]["ten_ctu"].ToString() != "")
                    {
                        ten_ctu.Text = ctu_new.Rows[0]["ten_ctu"].ToString();
                    }
                    else
                    {
                        ten_ctu.Text = "0";
                    }
                    if (ctu_new.Rows[0]["ma_dtac"].ToString() != "")
                    {
                        ma_dtac.Value = ctu_new.Rows[0]["ma_dtac"].ToString();
                    }
                    else
                        ma_dtac.Value = "";
                    // An empty ngay_dk_den leaves the date box unchanged.
                    if (ctu_new.Rows[0]["ngay_dk_den"].ToString() != "")
                    {
                        ngay_dk_den.Text = ctu_new.Rows[0]["ngay_dk_den"].ToString();
                    }

                }
                int v_rows;
                // Both branches give the grid row count plus one, e.g. 3 existing rows give stt 4;
                // only row 0 is numbered.
                v_rows = gr_lke.Rows.Count;
                if (v_rows < 1)
                    v_rows = 1;
                else
                    v_rows = v_rows + 1;
                dt_new.Rows[0]["stt"] = v_rows;
                bang.bang_ultra(ref ultraDataSource1, dt_new, gr_lke);
                gr_lke.DataSource = ultraDataSource1;
            }
            else
                txtma_bke.Focus();
        }
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, before the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
