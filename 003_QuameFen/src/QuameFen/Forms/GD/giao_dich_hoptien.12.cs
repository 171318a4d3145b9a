/*
 * Drives a counter screen for one shipping voucher and its parcel grid gr_lke. KTRA_BILL_SDBS
 * loads the voucher through P_CTU_CT into ultraDataSource1 and the shared Cthuvien.se tables,
 * binds the grid, then calls CT_TREO to set the column check boxes and pass each one to chon_cot.
 * gr_lke_InitializeLayout shows or hides grid columns from a configuration table. When a column is
 * hidden, its width goes to other columns through P_PBO, and P_OFFSET/P_OFFSET_LUI move the
 * numbered UltraCheckEditor controls by the same amounts. Behaviour branches on the unit code
 * returned by Cthuvien.se.Fse_KTRA, and the field b_so_id_sdbs (anything other than "0") switches
 * several handlers into an add-to-existing-voucher mode. bill_a5 prints receipts through Crystal
 * Reports templates, and btn_mau_Click opens the unit's Excel template.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Excel = Microsoft.Office.Interop.Excel;
using ClosedXML.Excel;
using System.Linq;
using System.Web;
using System.Net.Mail;

using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        #region "hàm tính barcode"
        /// <summary>
        /// Builds a Code 128 string with a weighted modulo-103 checksum, starting from 104 (the
        /// Start B value). Example "AB": 104 + (65-32)*1 + (66-32)*2 = 205, and 205 % 103 = 102.
        /// Since 102 is not below 95 it maps to char 202, so the result is char 204 + "AB" + char
        /// 202 + char 206. For "1": 104 + 17 = 121, 121 % 103 = 18, and 18 + 32 gives '2' as the
        /// check character.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string value = "";
            int checkSum = 104;
            int i;

            int j;
            for ( j = 0; j < inputData.Length; j++)
            {
                // Each character's code value is weighted by its 1-based position j+1. Characters
                // below 32 take value char+64 and all others take char-32.
                if (inputData[j] < 32)
                    checkSum += (inputData[j] + 64) * (j + 1);
                else
                    checkSum += (inputData[j] - 32) * (j + 1);
            }

            checkSum %= 103;

            // Maps the checksum value 0..102 to a font character: values 0..94 shift by 32 into
            // printable ASCII, and values 95..102 shift by 100 to chars 195..202.
            if (checkSum < 95)
                checkSum += 32;
            else
                checkSum += 100;

            value = Convert.ToChar(204) + inputData.ToString() + Convert.ToChar(checkSum) + Convert.ToChar(206);
            return value;
        }
        #endregion
        #region chọn bill
        /// <summary>
        /// Prints or previews the receipt for the parcel selected in gr_lke. It looks up the
        /// receipt data by so_id, wraps it as table "TSO" in a DataSet and hands that to BC_KT with
        /// a .rpt file name chosen by unit code and the mau_in selection.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt, dt1, dt2,dtsen;

            DataSet k_dt = new DataSet();
            
            Cthuvien.se.se_nsd so_donvi = Cthuvien.se.Fse_KTRA();


            // Fi_TIM_ROW returns a negative index when no row is selected, so the user gets a
            // message and nothing is printed.
            int i_dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (i_dong < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            string so_id = gr_lke.Rows[i_dong].Cells["so_id"].Value.ToString();
            object[] p_tso = new object[] { so_id };

            string t_cpn_pthu = "CPN_PHIEU_THU";
            // Unit 300 reads from its own stored procedure. Every other unit uses CPN_PHIEU_THU
            // with the same single so_id parameter.
            if (so_donvi.ma_dvi == "300") t_cpn_pthu = "CPN_PHIEU_THU_300";
            dt = Cthuvien.dbsql.Fdt_LKE(p_tso, t_cpn_pthu);

            // For units 682 and 850, tien_chu in the first row is passed through Fs_SO_CHU with
            // "VND" and "đồng" and the result is written back. This step assumes the query
            // returned at least one row.
            if (so_donvi.ma_dvi == "682" || so_donvi.ma_dvi == "850")
            {
                dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            dt.TableName = "TSO";
            k_dt.Tables.Add(dt.Copy());
          
            string sten_file = "phieu_thu";
            // The default template is "phieu_thu". It is replaced by ten_bc from the PBP_KIEU_BC
            // lookup, and if that lookup throws (for example because it returned no row), the
            // default stays.
            try
            {
                DataTable dt_kbp = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                sten_file = dt_kbp.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // Unit-specific names are checked after the lookup, so they override it. Units 500 and
            // 181 switch only when mau_in shows the matching text; otherwise they keep the
            // looked-up name.
            if (so_donvi.ma_dvi == "250" || so_donvi.ma_dvi == "251" || so_donvi.ma_dvi == "252" || so_donvi.ma_dvi == "253" || so_donvi.ma_dvi == "254" || so_donvi.ma_dvi == "255")
            {
                sten_file = "phieu_thu_250_1";
            }
            if (so_donvi.ma_dvi == "300")
            {
                sten_file = "phieu_thu_300_2";
            }
            if (so_donvi.ma_dvi == "500")
            {
                if (mau_in.Text.ToString() == "In Cuoc")
                {
                    sten_file = "phieu_thu_500_3";
                }
            }

            if (so_donvi.ma_dvi == "181")
            {
                if (mau_in.Text.ToString() == "Norrodor")
                {
                    sten_file = "phieu_thu_181_2";
                }
            }

            // "xem" opens the report viewer with an empty third argument. Any other b_kieu
            // constructs BC_KT with "3" and does not call Show here.
            if (b_kieu == "xem")
            {
                BC_KT frm = new BC_KT(k_dt, sten_file + ".rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(k_dt, sten_file + ".rpt", "3");
            }
        }
        #endregion
        #region xử lý gridlke
        /// <summary>
        /// Reads the column configuration for screen "giao_dich", grid "gr_lke" and applies it to
        /// band 0. Grid columns with no configuration row keep their designer state. Any exception
        /// stops the loop silently, so the columns after it stay unconfigured.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd so_donvi = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] p_cauhinh_grid = new object[] { "giao_dich", "gr_lke" };
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(p_cauhinh_grid, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns.All)
                {
                    // Compares each grid column with every configuration row, matching on ma_cot.
                    // If ma_cot appears twice, the later row is applied last.
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        if (column.Key == dt.Rows[i]["ma_cot"].ToString())
                        {

                            // The comparison is exact, so only the string "false" shows a column.
                            // Any other value, including "False" or an empty value, hides it.
                            if (dt.Rows[i]["an"].ToString() == "false")
                            {
                                column.Hidden = false;
                                column.Header.Caption = dt.Rows[i]["ten_cot"].ToString();
                                // Showing ten_kh also fixes dchi at 50, ghi_chu at 50 and ten_kh
                                // at 40.
                                if (column.Key == "ten_kh")
                                { 
                                    column.Band.Columns["dchi"].Width = 50;
                                    column.Band.Columns["ghi_chu"].Width = 50;
                                    column.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                column.Hidden = true;
                                // Looks for a form control whose name equals the column key,
                                // searching nested controls too. Its Text is read as that column's
                                // position number.
                                Control[] ctr = this.Controls.Find(column.Key, true);
                                // A hidden phong gives its whole width to ma_kh, and P_PBO is not
                                // called. The ctr[0] access assumes a control named phong exists.
                                if (column.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width +=column.Width;

                                    ctr[0].Visible = false;
                                }
                                else
                                {
                                       // If a matching control exists, it is hidden and the check
                                       // boxes numbered after its number move left by the column
                                       // width. If its Text is not a number, the shift is skipped.
                                       if (ctr != null && ctr.Length != 0)
                                        {
                                            ctr[0].Visible = false;
                                            try
                                            {
                                                int so_cot = int.Parse(ctr[0].Text);
                                                P_OFFSET_LUI(column.Width, so_cot);
                                            }catch { }
                                        }
                                        else
                                        {
                                            // With no matching control, position 10 is used as the
                                            // shift point, except for ng_phat, which shifts
                                            // nothing.
                                            if (column.Key != "ng_phat")
                                            {
                                                P_OFFSET_LUI(column.Width, 10);

                                            }
                                        }
                                    
                                    // The hidden width is then handed back to visible columns, so
                                    // the check boxes move left here and right again inside P_PBO.
                                    P_PBO(column.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Spreads the width b_dai of a hidden column over seven units of round(b_dai/9) each, and
        /// ghi_chu takes the remainder, so the grid's total width is kept. Example b_dai=90: unit
        /// 10; ma_kh +10; phong (or dchi if phong is hidden) +10; dchi +20; kluong, vung_sau and
        /// kluong_qd +10 each; ghi_chu 90-70=20. With b_dai=100 the unit is 11 and ghi_chu gets 23.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            int thong_so = int.Parse(Math.Round(b_dai / 9).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += thong_so;
            // Each widening is followed by P_OFFSET with that column's position number, so the
            // check boxes after it move right by the same amount.
            P_OFFSET(thong_so, 2);


            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += thong_so;
                P_OFFSET(thong_so, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += thong_so;
                P_OFFSET(thong_so, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += thong_so * 2;
            P_OFFSET(thong_so * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += thong_so;
            P_OFFSET(thong_so, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += thong_so;
            P_OFFSET(thong_so, 8);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += thong_so;
            P_OFFSET(thong_so, 14);
            // int.Parse of b_dai.ToString() only succeeds for a whole-number width, and grid
            // column widths are integers.
            int thong_so2 = int.Parse(b_dai.ToString()) - thong_so * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += thong_so2;
            P_OFFSET(thong_so2, 12);
        }

        /// <summary>
        /// Moves every UltraCheckEditor whose Text parses as a number greater than b_vtri to the
        /// right by b_dai pixels. Example: b_vtri=3 moves boxes numbered 4 and up, and leaves 1 to
        /// 3 where they are.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            // Only the form's direct children are scanned, so check editors inside containers are
            // not moved.
            foreach (Control oChilds in this.Controls)
            {
                if (oChilds is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        // Editors whose Text is not an integer throw here and are skipped.
                        int so_mot = int.Parse(oChilds.Text);
                        if (so_mot > b_vtri)
                        {
                            oChilds.Left += b_dai;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of P_OFFSET: the same number test, but it moves the matching check editors left
        /// by b_dai.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control oChilds in this.Controls)
            {
                if (oChilds is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int so_mot = int.Parse(oChilds.Text);
                        if (so_mot > b_vtri)
                        {
                            oChilds.Left -= b_dai;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }


        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }




        /// <summary>
        /// For unit 740, decides before each cell activation whether the whole cod column can be
        /// edited. If FQL_HOI_Q("CPN","NBO","Q") returns "C", cod stays editable. Otherwise a row
        /// whose cod is set (neither "0" nor blank) locks the column. The decision is read from
        /// gr_lke.ActiveRow, not from e.Cell.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd so_donvi = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (so_donvi.ma_dvi == "740")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // The non-short-circuit & evaluates both tests. A cod of "0", or one that
                        // is empty after trimming, makes the column editable.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
            }
            else
            { }
        }
        #endregion
        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }
        /// <summary>
        /// Runs on every change of trang_thai's text, so the column set is reapplied each time the
        /// status changes.
        /// </summary>
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// Sets the column check boxes from the voucher status, then pushes each box to chon_cot.
        /// "Treo" clears the boxes and disables the vat column.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                ma_can.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                // Outside "Treo", the boxes are re-checked and the fields re-enabled only when
                // b_so_id_sdbs is "0". In add mode, the current box states are left as they are.
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    ma_can.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            // This runs whichever branch was taken, so chon_cot always sees the final box states.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }

        /// <summary>
        /// Sets the column check boxes for "QT" or the other mode of tn_qt, then pushes each box to
        /// chon_cot. "QT" also disables the vat column.
        /// </summary>
        private void CT_QT()
        {
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                ma_can.Checked = true;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                // The currency is set to USD for "QT" or VND otherwise, and only when ma_nt is
                // enabled. If KTRA_BILL_SDBS locked ma_nt, its value is kept.
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "USD";
                }
            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                ma_can.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
        }

     
        /// <summary>
        /// In add mode (b_so_id_sdbs not "0"), changing ma_bcuoc writes "-1" into cuoc_phat of the
        /// first grid row. This requires the grid to have at least one row.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }
        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }
        #region "đọc QUẢN LÝ" 
        /// <summary>
        /// Loads a voucher as three tables, in a fixed order that callers read by index: 0 = b_dt,
        /// the header and parcel lines; 1 = b_dt1; 2 = b_dt2. The tables are added as
        /// DataTable.Copy() copies.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds = new DataSet();

            object[] p_ctu_ct = new object[] { b_so_id_ctu, b_so_id };
            Cthuvien.se.se_nsd so_donvi = Cthuvien.se.Fse_KTRA();
            DataTable dt, dt2, dt1;
            // Unit 920 reads table 0 from its own procedure. Tables 1 and 2 are the same for every
            // unit.
            if (so_donvi.ma_dvi == "920")
            {
                dt = Cthuvien.dbsql.Fdt_LKE(p_ctu_ct, "CPN_CTU_CHI_TIET_2_1_920_1");
            }
            else { dt = Cthuvien.dbsql.Fdt_LKE(p_ctu_ct, "CPN_CTU_CHI_TIET_2_1"); }
            dt.TableName = "b_dt";
            ds.Tables.Add(dt.Copy());

            dt1 = Cthuvien.dbsql.Fdt_LKE(p_ctu_ct, "CPN_CTU_CHI_TIET_1_2");
            dt1.TableName = "b_dt1";
            ds.Tables.Add(dt1.Copy());

            dt2 = Cthuvien.dbsql.Fdt_LKE(p_ctu_ct, "CPN_CTU_CHI_TIET_1_3");
            dt2.TableName = "b_dt2";
            ds.Tables.Add(dt2.Copy());
            return ds;
        }
        
        #endregion
        #region "đọc EXCEL" 
        /// <summary>
        /// Same three-table shape as P_CTU_CT, with the Excel variant for table 0. It reads through
        /// Fdt_LK_DR and adds the returned tables as they are, without renaming or copying them.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
           

                DataSet ds = new DataSet();

                object[] p_ctu_ct = new object[] { b_so_id_ctu, b_so_id };

                DataTable dt, dt2, dt1;

                dt = Cthuvien.dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_EXCEL_2_1");
                ds.Tables.Add(dt);

                dt1 = Cthuvien.dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_1_2");
                ds.Tables.Add(dt1);

                dt2 = Cthuvien.dbsql.Fdt_LK_DR(p_ctu_ct, "CPN_CTU_CHI_TIET_1_3");
                ds.Tables.Add(dt2);

                return ds;

           
        }
        #endregion
        #region "kiểm tra bill SDBS"
        /// <summary>
        /// Loads a voucher into the screen. b_id_ctu "0" means the voucher is taken from the active
        /// row of gr_ctu. In add mode (b_so_id_sdbs not "0" and the grid source already has rows),
        /// its lines are appended to the session tables and the header is left alone. Otherwise the
        /// header controls and session tables are rebuilt from the voucher. In both modes the grid
        /// is rebound afterwards. Any exception is shown to the user in full.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {


            try
            {
                Cthuvien.se.se_nsd so_donvi = Cthuvien.se.Fse_KTRA();
                // The row count is taken before reloading, so it reflects what was already in the
                // grid.
                int i_mot = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // The resolved id is kept in the field b_so_id_ctu, where other handlers can read
                // it.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim(); else b_so_id_ctu = b_id_ctu;
                DataSet ds1 = new DataSet();
                    
                    ds1 = P_CTU_CT(b_so_id_ctu, b_so_id);

                DataTable dt1 = ds1.Tables[1].Copy();
                // Table 1 is copied before P_DON runs on it with "so_cod", so ds1.Tables[1] keeps
                // its original row count for the checks below.
                Cthuvien.bang.P_DON(ref dt1, "so_cod");
                DataTable dtc = ds1.Tables[0];
                if (b_so_id_sdbs != "0" & i_mot > 0)
                {
                        try
                        {
                            // Appends to the shared Cthuvien.se.ket_qua and dv_gt tables.
                            // Failures, for example when a shared table is null, are ignored.
                            if (ds1.Tables[1].Rows.Count > 0)  Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt1);
                        }
                        catch
                        { }
                        try
                        {
                            if (ds1.Tables[2].Rows.Count > 0)  Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds1.Tables[2]);
                        }
                        catch { }

                    if (i_mot > 0)
                    {
                        // Once lines exist, the header fields are locked, so appended lines cannot
                        // change the date, tariff, bag, currency or sending unit.
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }

                    // Drops these columns before binding, as the fresh-load path does. bang_ultra
                    // receives the extra argument 1 only on this path.
                    Cthuvien.bang.P_BO_COT(ref dtc, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dtc, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dtc, "ma_tke");
                    Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dtc, 1);
                }
                else
                {
                    // Fresh load: every header control is filled from the first row of table 0, so
                    // an empty result throws and the error is shown by the outer catch.
                    string s_ten_ctu = dtc.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = Cthuvien.chuyen.OBJ_N(dtc.Rows[0]["tui_so"]);
                    tinh_gui.Text = dtc.Rows[0]["ma_dvi_htai"].ToString();
                    // VAT rule: a voucher vat of "0" still ticks chk_vat for units 150, 170, 171
                    // and 720, and any other vat value ticks it. Unit 640 is then forced on
                    // regardless.
                    if (dtc.Rows[0]["vat"].ToString() == "0")
                    {
                        if (so_donvi.ma_dvi == "150" || so_donvi.ma_dvi == "170" || so_donvi.ma_dvi == "171" ||so_donvi.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                        
                    }
                    else  chk_vat.Checked = true;
                    if (so_donvi.ma_dvi == "640") chk_vat.Checked = true;
                    try
                    {
                        // The shared tables are emptied first and then replaced only if the
                        // voucher has rows. An empty table 1 or 2 leaves the matching shared table
                        // empty rather than stale.
                        Cthuvien.se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        Cthuvien.se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    if (ds1.Tables[1].Rows.Count > 0)  Cthuvien.se.ket_qua = dt1.Copy();
                    if (ds1.Tables[2].Rows.Count > 0)  Cthuvien.se.dv_gt = ds1.Tables[2].Copy();
                    // nguoi_nhan is filled from ng_nhan only when FQL_KTRA("giao_nhan") returns
                    // "C".
                    if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dtc.Rows[0]["ng_nhan"].ToString();
                    }
                   
                    try
                    {
                        string ma_ntte = dtc.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_ntte;
                        // A two-character ma_tinh switches tn_qt to "QT". Any other length leaves
                        // tn_qt as it was.
                        if (dtc.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                        else
                        {
                        }
                    }
                    catch { }
                    try
                    {
                        knoi.SelectedValue = dtc.Rows[0]["knoi"].ToString();
                    }
                    catch { }
                    try
                    {
                        gio_nh.Text = dtc.Rows[0]["gio_nh"].ToString();
                        // An empty stored time is replaced by the current time in 24-hour format.
                        // If reading throws, the current time is also used.
                        if (gio_nh.Text.ToString() == "")
                        { gio_nh.Text = DateTime.Now.ToString("HH:mm"); }
                    }
                    catch { gio_nh.Text = DateTime.Now.ToString("hh:mm"); }

                    // These columns are dropped only after their values have been copied into the
                    // header controls above.
                    Cthuvien.bang.P_BO_COT(ref dtc, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dtc, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dtc, "ma_tke");
                    lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(dtc.Rows[0]["nsd"]);
                    // For USD the money columns get the mask "###.###.###" plus two decimal places
                    // for unit 231 or four for the others.
                    if (ma_nt.Text == "USD")
                    {  
                        string f = "###.###.###";
                        if (so_donvi.ma_dvi == "231") f += ".##"; else f += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = f;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = f;
                            gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = f;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = f;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = f;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = f;
                    }
                    ten_ctu.Text = s_ten_ctu;
                    Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dtc);
                    // gr_sua runs only when the status is not "Treo".
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                   
                    string str_ngay = dtc.Rows[0]["ngay_ht"].ToString();
                    // Reorders an 8-character year-month-day value into day-month-year: characters
                    // 6-7, then 4-5, then 0-3. A shorter value makes Substring throw into the
                    // outer catch.
                    ngay_nh.Text = str_ngay.Substring(6, 2) + str_ngay.Substring(4, 2) + str_ngay.Substring(0, 4);
                    object[] p_dt_dv = new object[] { 1 };

                    // Refreshes the shared Cthuvien.se.b_dt_dv table from BP_MA_TSC_XEM_CTIET with
                    // parameter 1 on every fresh load.
                    Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(p_dt_dv, "BP_MA_TSC_XEM_CTIET");
                }


                // Both paths end here. The grid is rebound, then totals, row numbers and column
                // visibility are recomputed. After that, units 520 and 740/741 get their own
                // show/hide step.
                gr_lke.DataSource = this.ultraDataSource1;
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if (so_donvi.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if (so_donvi.ma_dvi == "740" || so_donvi.ma_dvi == "741" )
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// In add mode, when b_so_hieu_enter is "1", focus is pulled back to so_hieu once and the
        /// flag is reset to "0", so the next leave goes through.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";

                }
            }
        }

        private void kluong_qd_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_qd, gr_lke);
        }
        private void ng_nhan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_nhan, gr_lke);
        }
        private void ng_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_phat, gr_lke);
        }
      


        /// <summary>
        /// Opens the Excel import template for the user's unit from the bc folder under the
        /// application's startup path. The branches are tested in order and the first matching unit
        /// list wins; unit 150, for example, gets file_mau_150.xls.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd so_donvi = Cthuvien.se.Fse_KTRA();

            string fs = "";
            if (so_donvi.ma_dvi == "650")
            {
                fs = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_650.xls";
            }
            else
                if (so_donvi.ma_dvi == "740" || so_donvi.ma_dvi == "741" || so_donvi.ma_dvi == "170" || so_donvi.ma_dvi == "171" || so_donvi.ma_dvi == "760" || so_donvi.ma_dvi == "110" || so_donvi.ma_dvi == "120" || so_donvi.ma_dvi == "280" || so_donvi.ma_dvi == "260" || so_donvi.ma_dvi == "300" || so_donvi.ma_dvi == "320" || so_donvi.ma_dvi == "620" || so_donvi.ma_dvi == "470" || so_donvi.ma_dvi == "350" || so_donvi.ma_dvi == "642" || so_donvi.ma_dvi == "380" || so_donvi.ma_dvi == "390"
                    || so_donvi.ma_dvi == "400" || so_donvi.ma_dvi == "401" || so_donvi.ma_dvi == "290" || so_donvi.ma_dvi == "420" || so_donvi.ma_dvi == "430" || so_donvi.ma_dvi == "440" || so_donvi.ma_dvi == "460" || so_donvi.ma_dvi == "500" || so_donvi.ma_dvi == "220" || so_donvi.ma_dvi == "340"
                    || so_donvi.ma_dvi == "660" || so_donvi.ma_dvi == "550" || so_donvi.ma_dvi == "510" || so_donvi.ma_dvi == "580" || so_donvi.ma_dvi == "240" || so_donvi.ma_dvi == "590" || so_donvi.ma_dvi == "591")
                {
                    fs = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_740.xls";
                }
                else
                    if (so_donvi.ma_dvi == "150" || so_donvi.ma_dvi == "330" || so_donvi.ma_dvi == "360" || so_donvi.ma_dvi == "850")
                    {
                        fs = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_150.xls";
                    }
                    else
                        if (so_donvi.ma_dvi == "180" || so_donvi.ma_dvi == "181" || so_donvi.ma_dvi == "182" || so_donvi.ma_dvi == "183" || so_donvi.ma_dvi == "184" || so_donvi.ma_dvi == "185")
                        {
                            fs = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_180.xls";
                        }
                        else if (so_donvi.ma_dvi == "310")
                        {
                            fs = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_310.xls";
                        }
                        else if (so_donvi.ma_dvi == "680" || so_donvi.ma_dvi == "681" || so_donvi.ma_dvi == "682" || so_donvi.ma_dvi == "683" || so_donvi.ma_dvi == "684" || so_donvi.ma_dvi == "685" || so_donvi.ma_dvi == "686" || so_donvi.ma_dvi == "687" || so_donvi.ma_dvi == "688" || so_donvi.ma_dvi == "689" || so_donvi.ma_dvi == "690" || so_donvi.ma_dvi == "682" || so_donvi.ma_dvi == "691" || so_donvi.ma_dvi == "500")
                        {
                            fs = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_680.xls";
                        }
                        else if (so_donvi.ma_dvi == "730")
                        {
                            fs = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_730.xls";
                        }
                        else if (so_donvi.ma_dvi == "920")
                        {
                            fs = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_920.xls";
                        }
                        else
                        {
                            // Units not listed in any branch fall back to file_mau.xls.
                            fs = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau.xls";
                        }


            try{
            try
            {
                // Asks the shell to open the file with its associated program. Only if that throws
                // does the code below start Excel through COM interop.
                System.Diagnostics.Process.Start(fs);
            }
            catch (Exception ex)
            {
                try
                {
                    // The fallback opens the workbook with all optional arguments missing, then
                    // shows Excel maximized at 100% zoom.
                    Excel.Application excel = new Excel.Application();
                    Excel._Workbook oWB = excel.Workbooks.Open(fs, System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value,
                                                              System.Reflection.Missing.Value);
                    excel.Visible = true;
                    excel.ActiveWindow.Zoom = 100;
                    excel.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    excel.WindowState = Excel.XlWindowState.xlMaximized;


                }
                catch (Exception)
                {
                    // A failure in the fallback propagates out of this click handler.
                    throw;
                }
                finally
                {
                    // Forces a collection and waits for finalizers, so that Excel COM wrappers no
                    // longer referenced here can be released.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();



                }
            }
                }
            finally
            {
                
            }

        }

       

        /// <summary>
        /// ma_bcuoc is visible only while chk_dtac is ticked.
        /// </summary>
        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_dtac.Checked) ma_bcuoc.Visible = true; else ma_bcuoc.Visible = false;
        }

        /// <summary>
        /// Pressing Enter in tinh_gui calls ctu_moi.
        /// </summary>
        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }
    }
}
