/*
 * Handles bill-number entry and receipt printing on a counter form. Pressing Return in so_hieu
 * either jumps to the bill's row in gr_lke or, through BILL_CT, looks the bill up in the database
 * and loads it. It then decides whether focus stays in the text box or moves into the grid. The
 * print routines read the rows collected from gr_lke and fetch each receipt with dbsql.Fdt_LKE.
 * They pick a Crystal Reports template from the session's ma_dvi and the mau_in selection, then
 * show, print or export the receipts one, two or four to a sheet. The field b_so_id_sdbs is
 * written by BILL_CT; the key handler reads it to tell whether a document is open ("0" means none)
 * and to control chk_ngay.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.Misc;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using System.Drawing.Printing;
using System.Drawing.Text;
using Newtonsoft.Json;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi: fnhap
    {

        /// <summary>
        /// Loads the typed bill when it is not already in gr_lke. The grid search uses the
        /// upper-case text, while CPN_SO_HIEU_CTU receives the text as typed. On a hit, the first
        /// row's so_id becomes b_so_id_sdbs, btnchon is shown, and KTRA_BILL_SDBS gets so_id_ctu
        /// and so_id. On a miss an error box is shown and focus returns to so_hieu.
        /// </summary>
        private void BILL_CT()
        {
            string so = so_hieu.Text;
            if (so.Trim() != "")
            {

                int b_vtr = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so.ToUpper());
                if (b_vtr < 0)
                {
                    object[] keysearch = { so };
                    DataTable o_dt = dbsql.Fdt_LKE(keysearch, "CPN_SO_HIEU_CTU");
                    if (o_dt.Rows.Count > 0)
                    {
                        string b_so_id = o_dt.Rows[0]["so_id"].ToString();
                        string b_so_id_ctu = o_dt.Rows[0]["so_id_ctu"].ToString();
                        b_so_id_sdbs = o_dt.Rows[0]["so_id"].ToString();
                        btnchon.Visible = true;
                        KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);
                    }
                    else
                    {
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                }
                else
                {
                    // Already in the grid: no database call is made, and its so_hieu cell is put
                    // into edit mode.
                    gr_lke.Rows[b_vtr].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }

            }

        }

        /// <summary>
        /// Builds barcode text by wrapping the input with a check character. The sum starts at 104
        /// and adds each character's value times its position, taken mod 103 as in Code 128 set B.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string barcode_string = "";
            int start_b = 104;

            int checksum1 = 1;

            // Characters from 32 upward count as their code minus 32, and lower ones as their code
            // plus 64. Each value is weighted by its 1-based position.
            for (int int_checksum = 0; int_checksum < inputData.Length; int_checksum++)
            {
                if (inputData[int_checksum] >= 32)
                {
                    start_b = start_b + ((inputData[int_checksum] - 32) * checksum1);
                }
                else
                {
                    start_b = start_b + ((inputData[int_checksum] + 64) * checksum1);

                }
                checksum1++;
            }

            // The remainder becomes one character: 0 to 94 are shifted by 32 and 95 to 102 by 100.
            // For example, with "A" the sum is 104 + 33 × 1 = 137, 137 % 103 = 34, and 34 + 32 =
            // 66, so the check character is 'B'.
            start_b = start_b % 103;
            if (start_b < 95)
            {

                start_b = start_b + 32;
            }
            else
            {

                start_b = start_b + 100;
            }

            // The result is character 204, the unchanged input, the check character and character
            // 206, in that order.
            barcode_string = Convert.ToChar(204) + inputData.ToString() + Convert.ToChar(start_b) + Convert.ToChar(206);

            return barcode_string;
        }
    }
}
