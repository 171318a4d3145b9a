/*
 * Validates cells of the active row in the gr_lke shipment grid, one method per column. Each
 * method reads the cell just edited and checks it against tables held on se (customer, province,
 * district, parcel type and service lists). It then either shows a message and stays on the cell,
 * or calls next_cell to move on. Many branches depend on ky.ma_dvi, which is read again from
 * se.Fse_KTRA() on every call. Form fields carry state between calls: b_sp and b_ma_sp are built
 * once by ktra_lbp or ktra_bill_dtac and later read by ktra_loai_bp, while the b_*_spx fields keep
 * the code part of hyphenated entries.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ClosedXML.Excel;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {

        /// <summary>
        /// Handles the customer name cell. Only units 545 to 547 trim it at the first hyphen,
        /// writing the result into ten_kh and b_ten_kh_spx. b_ten_kh_spx is set even when there is
        /// no hyphen. Every path moves on.
        /// </summary>
        private void ktra_ten_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd ky = se.Fse_KTRA();
            string ctu = ((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.ToString().Trim();

            if (ky.ma_dvi == "545" || ky.ma_dvi == "546" || ky.ma_dvi == "547")
            {
                if (ctu.IndexOf("-") != -1)
                {
                    ctu = ctu.Substring(0, ctu.IndexOf("-"));
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["ten_kh"].Value = ctu;
                }
                b_ten_kh_spx = ctu;
                next_cell(gr, b_so_cot);
            }
            else
            {
                next_cell(gr, b_so_cot);
            }
        }



        /// <summary>
        /// Routes the province or country cell to the domestic or the international check, then
        /// rebinds dr_huyen to that province's districts.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            se.se_nsd ky = se.Fse_KTRA();
            // An empty currency defaults to VND, which sends a row with tn_qt hidden to the
            // domestic check.
            if (((Control)this.ma_nt).Text == "")
            {
                ((Control)this.ma_nt).Text = "VND";
            }
            // A visible tn_qt decides the route by its text: "TN" goes to P_KTRA_TN and anything
            // else to P_KTRA_QT. When tn_qt is hidden, the currency decides.
            if (((Control)this.tn_qt).Visible)
            {
                if (((Control)this.tn_qt).Text == "TN")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }
            else if (((Control)this.ma_nt).Text == "VND")
            {
                P_KTRA_TN(gr, b_cot);
            }
            else
            {
                P_KTRA_QT(gr, b_cot);
            }
            string tinh = Convert.ToString(((UltraGridBase)this.gr_lke).ActiveRow.Cells["tinh"].Value);
            // Filters a copy of the district table by the tinh value now in the row. This is the
            // same binding as huyen_lke, so ktra_huyen sees the right list.
            DataTable dt = se.b_dt_huyen.Copy();
            DataTable dr = bang.Fdt_LOC(dt, "ma_tinh", tinh);
            bang.P_BO_COT(ref dr, "ma_tinh");
            ((UltraGridBase)this.dr_huyen).DataSource = dr;
            ((UltraDropDownBase)this.dr_huyen).DisplayMember = "ma";
            ((UltraDropDownBase)this.dr_huyen).ValueMember = "ma";
        }

        /// <summary>
        /// Checks the quan_huyen cell against the current province's districts, comparing in upper
        /// case.
        /// </summary>
        private void ktra_huyen()
        {
            string tinh = Convert.ToString(((UltraGridBase)this.gr_lke).ActiveRow.Cells["tinh"].Value);
            DataTable dt = se.b_dt_huyen.Copy();
            DataTable dr = bang.Fdt_LOC(dt, "ma_tinh", tinh);
            string quan_h = ((UltraGridBase)this.gr_lke).ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            int huyen_ = bang.Fi_TIM_ROW(dr, "ma", quan_h.ToUpper());
            // For domestic rows an unknown district shows a message and stays. Other rows move on
            // without filling huyen.
            if (huyen_ < 0)
            {
                if (((Control)tn_qt).Text == "TN")
                {
                    MessageBox.Show("loi:Sai mã huyện :loi");
                    return;
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                    return;
                }
            }
            // Writes the matched row's huyen column, upper-cased, into the row's huyen cell.
            string huyen = dr.Rows[huyen_]["huyen"].ToString();
            ((UltraGridBase)this.gr_lke).ActiveRow.Cells["huyen"].Value = huyen.ToUpper();
            next_cell(gr_lke, b_so_cot);
        }


        private void huyen_lke()
        {
            string tinh = Convert.ToString(((UltraGridBase)this.gr_lke).ActiveRow.Cells["tinh"].Value);
            DataTable dt = se.b_dt_huyen.Copy();
            DataTable dr = bang.Fdt_LOC(dt, "ma_tinh", tinh);
            bang.P_BO_COT(ref dr, "ma_tinh");
            ((UltraGridBase)this.dr_huyen).DataSource = dr;
            ((UltraDropDownBase)this.dr_huyen).DisplayMember = "ma";
            ((UltraDropDownBase)this.dr_huyen).ValueMember = "ma";
        }

        /// <summary>
        /// Looks up the typed code, upper-cased, in the ma_tinh column of se.b_dt_tinh. On a match
        /// it stores that row's ma in ma_tinh and shows the name with the 0/1 legend. It moves on
        /// only when b_enter is set.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string ctu = ((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.ToString().Trim();

            int tinh_ = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", ctu.ToUpper());

            if (tinh_ >= 0)
            {
                ctu = se.b_dt_tinh.Rows[tinh_]["ma"].ToString();
                ((UltraGridBase)gr).ActiveRow.Cells["ma_tinh"].Value = ctu;
                ((Control)ten_huyen).Text = se.b_dt_tinh.Rows[tinh_]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                // On no match, focus returns to the tinh cell of gr_lke even when a different grid
                // was passed in.
                MessageBox.Show("Tỉnh chưa khai báo.");
                ((UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Activate();
            }
        }

        /// <summary>
        /// Same lookup and display as P_KTRA_TN, but it never calls next_cell, so a caller can
        /// validate without moving focus.
        /// </summary>
        private void P_KTRA_TINH_THANH(UltraGrid gr, string b_cot)
        {
            string ctu = ((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.ToString().Trim();

            int tinh_ = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", ctu.ToUpper());

            if (tinh_ >= 0)
            {
                ctu = se.b_dt_tinh.Rows[tinh_]["ma"].ToString();
                ((UltraGridBase)gr).ActiveRow.Cells["ma_tinh"].Value = ctu;
                ((Control)ten_huyen).Text = se.b_dt_tinh.Rows[tinh_]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                ((UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Activate();
            }
        }

        /// <summary>
        /// Validates a country code against the rows of dr_tinh. m records whether any row matched.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int m = 0;
            se.se_nsd ky = se.Fse_KTRA();
            string ctu = ((UltraGridBase)gr).ActiveRow.Cells["tinh"].Text.ToString().Trim();
            // A hyphenated entry is cut at the first hyphen and written back to tinh.
            // b_ma_nuoc_spx keeps the code in both cases.
            if (ctu.IndexOf("-") != -1)
            {
                ctu = ctu.Substring(0, ctu.IndexOf("-"));
                ((UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Value = ctu;
                b_ma_nuoc_spx = ctu;
            }
            else
            {
                b_ma_nuoc_spx = ctu;
            }
            try
            {
                // A selected dropdown row overrides the typed code with its ma. With no selection
                // the access throws and is ignored.
                ctu = ((UltraDropDownBase)dr_tinh).SelectedRow.Cells["ma"].Text;
                b_ma_nuoc_spx = ctu;
            }
            catch
            {
            }
            // The first row whose ma contains the code followed by "-", or whose first two
            // characters contain the code, is taken. For example, code "AB" matches a row
            // "AB-Name" by the first test.
            for (int i = 0; i < ((UltraGridBase)dr_tinh).Rows.Count; i++)
            {
                if (((UltraGridBase)dr_tinh).Rows[i].Cells["ma"].Value.ToString().Contains(ctu + "-"))
                {
                    // next_cell is called before the hint and the cell value are updated, so those
                    // updates land after focus has moved.
                    next_cell(gr, b_so_cot);
                    ((Control)ten_huyen).Text = ((UltraGridBase)dr_tinh).Rows[i].Cells["ten"].Value.ToString() + "  ";
                    m = 1;
                    break;
                }
                if (((UltraGridBase)dr_tinh).Rows[i].Cells["ma"].Value.ToString().Substring(0, 2).Contains(ctu))
                {
                    next_cell(gr, b_so_cot);
                    ((Control)ten_huyen).Text = ((UltraGridBase)dr_tinh).Rows[i].Cells["ten"].Value.ToString() + "  ";
                    m = 1;
                    break;
                }
            }
            // On a match the bare code is written back into b_cot. With no match only the message
            // is shown, and the cell is left as typed.
            if (m == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                ((UltraGridBase)gr).ActiveRow.Cells[b_cot].Value = ctu;
            }
        }


        /// <summary>
        /// Shows the parcel type hint in ten_huyen. It does not move to the next cell.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ((Control)ten_huyen).Text = "";
                // The hint and code list are built only while b_sp is empty, and later calls reuse
                // b_sp. For rows (01, Doc) and (02, Box), b_sp becomes "01-Doc; 02-Box; " and, if
                // b_ma_sp starts empty, b_ma_sp becomes ",01,02,".
                if (b_sp == "")
                {
                    DataTable dt = se.b_dt_sp.Copy();
                    ((Control)ten_huyen).Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ((Control)ten_huyen).Text = ((Control)ten_huyen).Text + dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
                    }
                    b_sp = ((Control)ten_huyen).Text;
                    // The closing comma makes every code sit between commas, which the ",code,"
                    // search in ktra_loai_bp depends on.
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ((Control)ten_huyen).Text = b_sp;
                }
                se.se_nsd ky = se.Fse_KTRA();
                // For these three units the hint is prefixed with the customer's name when the
                // row's ma_kh is found.
                if (ky.ma_dvi == "610" || ky.ma_dvi == "611" || ky.ma_dvi == "590")
                {
                    string b = ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value.ToString();
                    int row1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b);
                    if (row1 >= 0)
                    {
                        ((Control)ten_huyen).Text = se.b_dt_ma_kh.Rows[row1]["ten"].ToString() + " : " + ((Control)ten_huyen).Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }

        /// <summary>
        /// Builds the same b_sp and b_ma_sp cache as ktra_lbp, sharing it with that method, then
        /// moves on.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ((Control)ten_huyen).Text = "";
                if (b_sp == "")
                {
                    var dt = se.b_dt_sp.Copy();
                    ((Control)ten_huyen).Text = "";
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        ((Control)ten_huyen).Text = ((Control)ten_huyen).Text + dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
                    }
                    b_sp = ((Control)ten_huyen).Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ((Control)ten_huyen).Text = b_sp;
                }
                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }


        /// <summary>
        /// Checks the comma-separated service codes, upper-cased, then prices them through
        /// cuoc_bs1. For unit 520 it also appends the service names to ghi_chu.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_loi = ((UltraGridBase)gr).ActiveRow.Cells[b_cot].Text.Trim().ToUpper();

                se.se_nsd ky = se.Fse_KTRA();
                if (ky.ma_dvi == "570")
                {
                    // Unit 570 rejects any entry that contains the text "01,13".
                    if (b_loi.ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + b_loi);
                        return;
                    }
                }

                string so_hieu = ((UltraGridBase)gr).ActiveRow.Cells["so_hieu"].Text.Trim();
                string ma_kh = ((UltraGridBase)gr).ActiveRow.Cells["ma_kh"].Text.Trim();

                if (b_loi.Trim() != "")
                {
                    DataTable dv_gt = new DataTable();
                    DataTable cod = new DataTable();
                    // Filtering failures are swallowed and leave an empty table, so a code then
                    // has to pass through b_ma_dv.
                    try
                    {
                        dv_gt = bang.Fdt_LOC(se.dv_gt, "so_hieu", so_hieu);
                    }
                    catch
                    {
                    }

                    try
                    {
                        cod = bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);
                    }
                    catch
                    {
                    }
                    string[] dvv = Regex.Split(b_loi, ",");

                    for (int i = 0; i < dvv.Length; i++)
                    {
                        if (dvv[i].Trim() != "")
                        {
                            // A non-blank code passes when ",code," is in b_ma_dv or when dv_gt,
                            // filtered to this so_hieu, has it in ma. "COD" is always accepted,
                            // and the first failing code stops the check before cuoc_bs1.
                            if (!b_ma_dv.Contains(String.Format(",{0},", dvv[i])))
                            {
                                if (bang.Fi_TIM_ROW(dv_gt, "ma", dvv[i]) < 0)
                                {
                                    if (dvv[i] == "COD") { }
                                    else { MessageBox.Show(String.Format("Lỗi: dịch vụ {0} chưa khai báo", dvv[i])); return; }
                                }
                            }
                        }
                    }
                    cuoc_bs1();
                }

                se.se_nsd ky2 = se.Fse_KTRA();
                // For unit 520 the name of each code found in se.b_dt_dv is added to ghi_chu after
                // a comma. For example, "abc" with codes 01 and 02 becomes
                // "abc,<name01>,<name02>".
                if (ky2.ma_dvi == "520")
                {
                    string str = ((UltraGridBase)gr).ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt12 = se.b_dt_dv.Copy();
                    string[] dvv = Regex.Split(b_loi, ",");
                    for (int i = 0; i < dvv.Length; i++)
                    {
                        int drow1 = bang.Fi_TIM_ROW(dt12, "ma", dvv[i].ToString());
                        if (drow1 >= 0)
                        {
                            str = str + "," + dt12.Rows[drow1]["ten"].ToString();
                        }
                    }
                    ((UltraGridBase)gr).ActiveRow.Cells["ghi_chu"].Value = str;


                }
                // Focus moves on only when b_loi_dv is empty.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }
    }
}
