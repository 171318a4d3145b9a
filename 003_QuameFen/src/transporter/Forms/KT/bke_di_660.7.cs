/*
 * Looks up a list code together with the selected partner, appends the returned bill row to the
 * grid and applies the COD surcharge, optional VAT and header fields from the second result table.
 * Both tables come from one stored-procedure call. Bills already shown in the grid are filtered
 * out first. Disposal follows the usual WinForms pattern of releasing the components container.
 */
namespace transporter.Forms.KT
{
    partial class bke_di_660
    {
        private void BILL_CT_MA_BKE()
        {
            P_MOI();
            string ma_bke = txtma_bke.Text.ToUpper();
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable KT_db_ctu = new System.Data.DataTable();
            System.Data.DataTable dt = new System.Data.DataTable();
            // Stored-procedure parameters are the upper-cased list code and the current partner
            // value.
            object[] objc = new object[] { ma_bke, ma_dtac.Value };
            try
            {
                ds = Cthuvien.dbsql.Fds_LKE(objc, "CPN_BILL_DI_CUOC_CT_MA_BKE");
                dt = ds.Tables[0];
                KT_db_ctu = ds.Tables[1];
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            if (dt.Rows.Count > 0)
            {
                System.Data.DataTable dt1 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string so_tt = dt.Rows[i]["so_hieu"].ToString();
                    if (Cthuvien.bang.Fi_TIM_ROW(dt1, "so_hieu", so_tt) >= 0)
                    {
                        dt.Rows[i]["so_hieu"] = "Xóa";
                    }
                }
                Cthuvien.bang.P_BO_HANG(ref dt, "so_hieu", "Xóa");
            }
            if (dt.Rows.Count > 0)
            {
                // The surcharge is computed only for row 0, and only when its cod is neither blank
                // nor "0".
                if (dt.Rows[0]["cod"].ToString().Trim() != "" & dt.Rows[0]["cod"].ToString().Trim() != "0")
                {
                    int COD = int.Parse(dt.Rows[0]["cod"].ToString().Trim());
                    string tinh = dt.Rows[0]["tinh"].ToString().Trim();
                    string huyen = dt.Rows[0]["huyen"].ToString().Trim();
                    int cuocBS = P_HOI_CUOC_COD(COD, tinh, huyen);
                    dt.Rows[0]["cuoc_bs"] = cuocBS.ToString();
                }
                if (chk_vat.Checked)
                {
                    // VAT is added only when the stored value reads exactly "0.0000". For VND it
                    // is rounded to whole units, e.g. tong 123456 gives vat 12346 and tong 135802.
                    if (dt.Rows[0]["vat"].ToString().Trim() == "0.0000")
                    {
                        if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                        {
                            dt.Rows[0]["vat"] = System.Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                            dt.Rows[0]["tong"] = System.Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());
                        }
                        else
                        {
                            dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                            dt.Rows[0]["tong"] = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());
                            string soLe = "###.###.###";
                            soLe += ".##";
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = soLe;
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = soLe;
                            gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = soLe;
                        }
                    }
                }
                if (KT_db_ctu.Rows.Count > 0)
                {
                    if (KT_db_ctu.Rows[0]["so_id_ctu"].ToString() != "0")
                    {
                        b_so_id_ctu = KT_db_ctu.Rows[0]["so_id_ctu"].ToString();
                    }
                    else
                    {
                        b_so_id_ctu = "0";
                    }

                    if (KT_db_ctu.Rows[0]["ten_ctu"].ToString() != "") ten_ctu.Text = KT_db_ctu.Rows[0]["ten_ctu"].ToString(); else ten_ctu.Text = "0";
                    if (KT_db_ctu.Rows[0]["ma_dtac"].ToString() != "") ma_dtac.Value = KT_db_ctu.Rows[0]["ma_dtac"].ToString(); else ma_dtac.Value = "";
                    if (KT_db_ctu.Rows[0]["ngay_dk_den"].ToString() != "") ngay_dk_den.Text = KT_db_ctu.Rows[0]["ngay_dk_den"].ToString();
                }

                // The new row's stt continues the grid numbering, e.g. with 3 rows already shown
                // it becomes 4, and an empty grid starts at 1. Only row 0 is numbered.
                int dong = gr_lke.Rows.Count;
                if (dong < 1)
                {
                    dong = 1;
                }
                else
                {
                    dong += 1;
                }
                dt.Rows[0]["stt"] = dong;

                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                gr_lke.DataSource = ultraDataSource1;

            }
            else
            {
                txtma_bke.Focus();
            }
        }

        /// <summary>
        /// Releases the designer components container only when disposing is true, while the base
        /// form is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
