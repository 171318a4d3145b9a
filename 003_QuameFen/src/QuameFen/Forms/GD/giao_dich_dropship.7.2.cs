/*
 * Handles keyboard shortcuts and grid-column editing for a dropship transaction form whose class
 * is partial. Holding Control with a digit key from 0 to 8 flips one of nine check editors.
 * chon_cot reads one such check editor and, when it is checked, opens the grid column with the
 * same name for editing. chung_tu_tong copies the grid into a DataTable and writes the "dthu"
 * column total to the tong_dthu label. The form field b_so_hieu_enter is reset to "0" on every key
 * except Return.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using QuameFen.Classes;
using CrystalDecisions.Shared;
using System.Net.Http;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Text.RegularExpressions;
using System.Linq.Expressions;


using QuameFen.Forms.KT;
using ClosedXML.Excel;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : Cthuvien.fnhap
    {
        



        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {

            }
        }






        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            // e.Modifiers must equal Keys.Control exactly, so Control alone matches, but
            // Control+Shift with a digit does not.
            if (e.Modifiers == Keys.Control)
                switch (e.KeyCode)
                {
                    // Each case maps one top-row digit to one check editor; for example, Control+3
                    // flips dchi. Numeric keypad digits have other key codes and match no case.
                    case Keys.D0:
                        if (loai_bp.Checked)

                            loai_bp.Checked = false;
                        else
                            loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked)

                            ma_kh.Checked = false;
                        else
                            ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked)

                            ten_kh.Checked = false;
                        else
                            ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked)

                            dchi.Checked = false;
                        else
                            dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked)

                            tinh.Checked = false;
                        else
                            tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked)

                            vung_sau.Checked = false;
                        else
                            vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked)

                            kluong.Checked = false;
                        else
                            kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked)

                            cuoc_chinh.Checked = false;
                        else
                            cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked)

                            cuoc_bs.Checked = false;
                        else
                            cuoc_bs.Checked = true;
                        break;



                }
            // This runs for every key, with or without Control, so only Return leaves
            // b_so_hieu_enter unchanged.
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";


            if (e.KeyCode == Keys.Tab)
            {
            }
        }

        /// <summary>
        /// The check editor's Name is also used as the column key in band 0 of the grid.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            // An unchecked editor changes nothing, so this method only grants edit access and
            // never takes it away.
            if (!chk_col.Checked)
            {
                return;
            }



            gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;

            // Checking dchi also makes ten_kh editable, so the address and the customer name open
            // together.
            if (chk_col.Name == "dchi")
            {
                gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
            }
        }











        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {

            }

        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
            }


        }
        /// <summary>
        /// Reads the grid's rows through Cthuvien.grid2.Fdt_GRID_BANG and shows one total from
        /// them.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            //cap nhat chung tu
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr);
            int b_so_hang = gr.Rows.Count;
            int t_sl = 0, t_klg = 0, t_sktn = 0, t_ptpx = 0, t_lphi = 0, v_cuoc = 0, t_cuoc = 0;

            // The label shows "Tổng Doanh Thu:" followed by the value that Fn_TIM_TONG returns for
            // column "dthu", as text.
            tong_dthu.Text = "Tổng Doanh Thu:" + Cthuvien.bang.Fn_TIM_TONG(dt, "dthu").ToString();
        }

  







    }
}
