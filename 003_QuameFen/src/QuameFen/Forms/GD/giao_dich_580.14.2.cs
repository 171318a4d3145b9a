/*
 * Prints receipt reports for parcels picked in the gr_lke grid, and adjusts that grid's layout and
 * editing. bill_ghep pairs the selected rows two to a sheet, and bill_a5 prints the single row
 * found by Fi_TIM_ROW. Both fetch data through Cthuvien.dbsql.Fdt_LKE, name the table "TSO" and
 * hand a copy to BC_KT with a ".rpt" file name picked from f_nsd_kt.ma_dvi, the PBP_KIEU_BC lookup
 * and the form's controls. GetCode128B builds the barcode text that bill_a5 stores for some units.
 * P_PBO spreads extra width over the grid columns, and gr_lke_BeforeCellActivate decides per
 * active row whether "cod" can be edited.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using QuameFen.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        #region code bill
        /// <summary>
        /// Builds Code 128 set B text: start character 204, the data, a checksum character, then
        /// stop character 206. The checksum starts at 104 and adds each character's value times its
        /// 1-based position, modulo 103. For example, "A" gives 104 + (65-32)*1 = 137, and 137 %
        /// 103 = 34. Since 34 &lt; 95 it maps to 34+32 = 66 ('B'). An empty input gives 104 % 103 =
        /// 1, which maps to '!'.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string GetCode128B = "";
            int checkSum = 104, weightPos = 1;

            for (int i = 0; i < inputData.Length; i++)
                if (inputData[i] >= 32)
                    checkSum += (inputData[i] - 32) * (i + 1);
                else
                    checkSum += (inputData[i] + 64) * (i + 1);

            checkSum = checkSum % 103;

            // Checksum values 0–94 map to character codes 32–126 and 95–102 map to 195–202.
            if (checkSum < 95) checkSum = checkSum + 32;
            else checkSum = checkSum + 100;

            GetCode128B = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(checkSum).ToString() + Convert.ToChar(206).ToString();
            return GetCode128B;
        }
        /// <summary>
        /// b_kieu "xem" opens each sheet on screen; any other value builds BC_KT with "1" and does
        /// not call Show.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            //Hien thị bill ghép
            Cthuvien.se.se_nsd f_nsd_kt = Cthuvien.se.Fse_KTRA();
            DataSet b_ds = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt2 = new DataTable();
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            String B_TMP = "";
            if (result == DialogResult.OK)
            {
                B_TMP = printDocument1.PrinterSettings.PrinterName;
            }
            //Duyet tung dong cua dataset - > TRUONG HOP THAO TAC SO
            DataTable dt_sel = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_sel, gr_lke);
            String kieu_bc = "";
            kieu_bc = so_in.Value.ToString();
            if (dt_sel.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            // With three selected rows, the first pass prints rows 0 and 1 together. The second
            // pass has no partner for row 2, so row 2 fills both halves of its sheet.
            for (int i = 0; i < dt_sel.Rows.Count; i++)
            {
                try
                {
                    string sid_a4 = dt_sel.Rows[i]["so_id"].ToString();
                    object[] pv_a4 = new object[] { sid_a4 };
                    b_dt = Cthuvien.dbsql.Fdt_LKE(pv_a4, "CPN_PHIEU_THU");
                    // The partner row's columns get a "_1" suffix so P_THEM_COL can place them
                    // beside the first row's columns without name clashes. The rename loop counts
                    // b_dt's columns, so both results must have the same column count.
                    if (i + 1 < dt_sel.Rows.Count)
                    {
                        string sid_a5 = dt_sel.Rows[i + 1]["so_id"].ToString();
                        object[] pv_a5 = new object[] { sid_a5 };
                        b_dt1 = Cthuvien.dbsql.Fdt_LKE(pv_a5, "CPN_PHIEU_THU");
                        for (int j = 0; j < b_dt.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[j].ColumnName.ToString(), b_dt1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        // This increment plus the for-loop's own step moves i forward by two, past
                        // the partner row.
                        i++;
                        Cthuvien.bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                    }
                    else
                    {
                        string sid_a6 = dt_sel.Rows[i]["so_id"].ToString();
                        object[] pv_a6 = new object[] { sid_a6 };
                        b_dt1 = Cthuvien.dbsql.Fdt_LKE(pv_a6, "CPN_PHIEU_THU");
                        for (int j = 0; j < b_dt.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[j].ColumnName.ToString(), b_dt1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        Cthuvien.bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                    }
                    b_dt.TableName = "TSO";
                    DataSet ds70 = new DataSet();
                    ds70.Tables.Add(b_dt.Copy());
                    String tensom = "phieu_thu_490";
                    // A unit code not listed here keeps the default "phieu_thu_490".
                    if (f_nsd_kt.ma_dvi == "490" || f_nsd_kt.ma_dvi == "491")
                    {
                        tensom = "phieu_thu_490";
                    }
                    else
                        if (f_nsd_kt.ma_dvi == "740")
                    {
                        tensom = "phieu_thu_740";
                    }
                    else
                            if (f_nsd_kt.ma_dvi == "741" || f_nsd_kt.ma_dvi == "743")
                    {
                        tensom = "phieu_thu_741";
                    }
                    // A successful PBP_KIEU_BC lookup overrides the unit-based name. If the lookup
                    // fails or returns no rows, the empty catch keeps the earlier choice.
                    try
                    {
                        DataTable m_dt = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        tensom = m_dt.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }

                    if (b_kieu == "xem")
                    {
                        BC_KT f2 = new BC_KT(ds70, tensom + ".rpt", "");
                        f2.Show();
                    }
                    else
                    {
                        BC_KT f2 = new BC_KT(ds70, tensom + ".rpt", "1");
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Prints the receipt for one grid row. The data comes from CPN_PHIEU_THU, or
        /// CPN_PHIEU_THU_300 when ma_dvi is "300".
        /// </summary>
        private void bill_a5(String b_kieu)
        {
            DataSet b_ds = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt2 = new DataTable();
            DataSet ds7 = new DataSet();
            Cthuvien.se.se_nsd f_nsd_kt = Cthuvien.se.Fse_KTRA();
            int b_vi = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (b_vi < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            else
            {
                String so_id = this.gr_lke.Rows[b_vi].Cells["so_id"].Value.ToString();
                object[] pv7 = new object[] { so_id };
                #region ma_dvi
                string t_phieu = "CPN_PHIEU_THU";
                if (f_nsd_kt.ma_dvi == "300")
                    t_phieu = "CPN_PHIEU_THU_300";
                b_dt = Cthuvien.dbsql.Fdt_LKE(pv7, t_phieu);
                // These units get the GetCode128B text of so_hieu written into the "barcode"
                // column. This step assumes the result has at least one row.
                if (f_nsd_kt.ma_dvi == "430" || f_nsd_kt.ma_dvi == "431" || f_nsd_kt.ma_dvi == "802")
                {
                    String barcode = "";
                    String sohieu = b_dt.Rows[0]["so_hieu"].ToString();
                    barcode = GetCode128B(sohieu);
                    b_dt.Rows[0]["barcode"] = barcode;
                }
                if (f_nsd_kt.ma_dvi=="682" || f_nsd_kt.ma_dvi == "850")
                {
                    // Replaces tien_chu with the text that Fs_SO_CHU produces from it.
                    b_dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", b_dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                b_dt.TableName = "TSO";
                #endregion
                string barcodee = "ABC123456";
                barcodee = Cthuvien.chuyen.EncodeToCode128(barcodee, 'C');
                ds7.Tables.Add(b_dt.Copy());

                // The name is chosen in order and later steps win: the default, then PBP_KIEU_BC,
                // then the unit overrides, then the mau_in suffix, then the 802 case.
                String tensom = "phieu_thu";
                try
                {
                    DataTable m_dt = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    tensom = m_dt.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                
                #region in_phieu
                if (f_nsd_kt.ma_dvi == "250" || f_nsd_kt.ma_dvi == "251" || f_nsd_kt.ma_dvi == "252"
                    || f_nsd_kt.ma_dvi == "253" || f_nsd_kt.ma_dvi == "254" || f_nsd_kt.ma_dvi == "255")
                {
                    tensom = "phieu_thu_250_1";
                }
                if (f_nsd_kt.ma_dvi == "300")
                {
                    tensom = "phieu_thu_300_2";
                }
                if (b_kieu == "xem" & (f_nsd_kt.ma_dvi == "700" || f_nsd_kt.ma_dvi == "701")) 
                {
                    tensom = "phieu_thu_700_xem";
                }
                String kieu_in = so_in.Value.ToString();
                String kieu_mau = mau_in.SelectedIndex.ToString();
                if (kieu_mau == "")
                {
                    kieu_mau = "0";
                }
                // SelectedIndex is -1 with no selection and 0 for the first entry, and neither
                // adds a suffix. For example, unit "300" with index 2 gives
                // "phieu_thu_300_2_2.rpt".
                if (int.Parse(kieu_mau) > 0)
                {
                    tensom = tensom + "_" + kieu_mau;
                }
                // For unit 802 with so_in set to 2, this name replaces any suffix added above.
                if (f_nsd_kt.ma_dvi == "802" & kieu_in == "2")
                {
                    tensom = "phieu_thu_802_1";
                }
                if (b_kieu == "xem")
                {
                    BC_KT f2 = new BC_KT(ds7, tensom + ".rpt", "");
                    f2.Show();
                }
                else
                {
                    // Printing passes "3" to BC_KT, where bill_ghep passes "1".
                    BC_KT f2 = new BC_KT(ds7, tensom + ".rpt", "3");
                }
                #endregion
            }
        }
        #endregion


            #region UltraGrid
            #endregion
        /// <summary>
        /// Widens gr_lke columns by b_dai split into ninths. After each change it calls P_OFFSET
        /// with the amount added and a column position. For example, b_dai = 90 gives b_dai_cot =
        /// 10, and ma_kh, kluong, vung_sau and kluong_qd each gain 10. phong (or dchi when phong is
        /// hidden) gains 10, dchi gains a further 30 and ghi_chu gains 90 - 70 = 20.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            Int32 b_dai_cot;
            // Math.Round uses banker's rounding, so b_dai = 45 gives 4.5, which rounds to 4.
            b_dai_cot = Int32.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + b_dai_cot;
            P_OFFSET(b_dai_cot, 2);
            if (this.phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + b_dai_cot;
                P_OFFSET(b_dai_cot, 3);
            }
            else
            {

                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_dai_cot;
                P_OFFSET(b_dai_cot, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_dai_cot * 3;
            // dchi grew by three shares, but this offset passes two.
            P_OFFSET((b_dai_cot * 2), 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + b_dai_cot;
            P_OFFSET(b_dai_cot, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + b_dai_cot;
            P_OFFSET(b_dai_cot, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + b_dai_cot;
            P_OFFSET(b_dai_cot, 14);
            // Int32.Parse needs b_dai to print as a whole number, or it throws FormatException.
            Int32 gg = Int32.Parse(b_dai.ToString()) - (b_dai_cot * 7);
            //ghi_chu
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + (gg);
            P_OFFSET(gg, 12);
        }
        /// <summary>
        /// Moves right by b_dai every top-level check box whose Text is an integer greater than
        /// b_vtri. Check boxes whose text is not a number are skipped.
        /// </summary>
        /// <summary>
        /// The mirror of P_OFFSET: the same check boxes move left by b_dai.
        /// </summary>








        /// <summary>
        /// Held ("Treo") items have most columns unchecked and the VAT column locked. The columns
        /// are restored only when b_so_id_sdbs is "0". The chon_cot calls afterwards then apply the
        /// check states to the grid.
        /// </summary>
        /// <summary>
        /// International ("QT") items hide the domestic charge columns and default the currency to
        /// USD. All other items restore the columns and set VND when the currency field is
        /// editable.
        /// </summary>


        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            // The cod column's activation is set for the whole column from the active row's
            // values. Because this runs before every cell activation, the setting follows
            // whichever row the user enters.
            Cthuvien.se.se_nsd f_nsd_kt = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (f_nsd_kt.ma_dvi == "740")
                {
                    // A "C" answer to the Q check leaves cod editable for every row of unit 740.
                    // Without it, cod is disabled once the row holds a value other than "0" or
                    // blank.
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" && gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
                // Unit 300 follows the same rule but asks the "H" check instead of "Q".
                if (f_nsd_kt.ma_dvi == "300")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" && gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
            }
            else
            {
            }
        }


    }
}
