/*
 * Runs field checks on the active row of the gr_lke entry grid. Each check takes a grid and a
 * column key, and when the value is accepted it calls next_cell with b_so_cot to move on; many
 * checks that reject a value show a message and return, so focus stays where it is. Several checks
 * branch on the ma_dvi of the b_se value returned by Cthuvien.se.Fse_KTRA, and several rebind the
 * dr_huyen, dr_xa, dr_tinh and dr_den drop-downs from tables loaded with Cthuvien.dbsql.Fdt_LKE.
 * ktra_lbp or ktra_bill_dtac builds the b_ma_sp code list, which ktra_loai_bp depends on. ktra_dv,
 * ktra_cod and ktra_kgia rebuild or add to the cuoc_bs and cuoc_phat_bs extra-charge cells, and
 * b_loi_dv decides whether ktra_dv and ktra_kgia advance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Cthuvien;

using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
using Infragistics.Win.UltraWinGrid;
using System.Xml.Serialization;
using System.Data.SqlClient;
using ClosedXML.Excel;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// First fills kluong_qd from kluong, then decides whether focus leaves the cell. When
        /// chk_dtac is ticked and the ma_bcuoc selection is empty, the method stops with a message.
        /// For unit 631 the row advances at once. Every other unit runs cuoc_chinh1 and then
        /// advances if it is on the skip lists below or if the main charge is positive.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            // The check is done on trimmed text, so "0" counts as empty but "0.0" or "00" does
            // not, and in those two cases the existing kluong_qd value is kept.
            string kluongQd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (kluongQd == "" || kluongQd == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();

            // When trang_thai reads Treo, the row advances before any partner or charge check is
            // made.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }

            if (chk_dtac.Checked)
            {
                try
                {
                    // If SelectedValue is null, ToString throws and control passes to the catch
                    // block, which applies the khai_thac setting check instead of the
                    // empty-selection check.
                    string formValue = ma_bcuoc.SelectedValue.ToString();
                    if (formValue == "")
                    {
                        MessageBox.Show("Lỗi: Chọn đối tác");
                        return;                        
                    }
                }
                catch
                {
                    // When the partner selection cannot be read, the message appears only if
                    // FQL_KTRA for khai_thac returns something other than C.
                    if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;                        
                    }                        
                }
            }

            try
            {
                if (trang_thai.Text == "Treo")
                {
                    next_cell(gr, b_so_cot);
                    return;
                }
                // Units other than 631 have the main charge recalculated by cuoc_chinh1 before the
                // skip rules below are tested.
                if (b_se.ma_dvi != "631")
                {
                    cuoc_chinh1();
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                    if (b_se.ma_dvi == "190") b_ma_kh = P_HOI_MA_kh(b_ma_kh); 
                    // Unit 250 advances without further checks for these five customer codes,
                    // which are compared exactly as written.
                    if (b_se.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                    {
                        next_cell(gr, b_so_cot);
                        return;                     
                    }
                    // Units in this list advance once cuoc_chinh1 has run, whatever charge it
                    // produced.
                    if (b_se.ma_dvi == "740" || b_se.ma_dvi == "741" || b_se.ma_dvi == "743" || b_se.ma_dvi == "150"
                        || b_se.ma_dvi == "540" || b_se.ma_dvi == "330" || b_se.ma_dvi == "310" || b_se.ma_dvi == "631"
                        || b_se.ma_dvi == "960" || b_se.ma_dvi == "961" || b_se.ma_dvi == "962" || b_se.ma_dvi == "963"
                        || b_se.ma_dvi == "964" || b_se.ma_dvi == "700" || b_se.ma_dvi == "710" || b_se.ma_dvi == "720")
                    {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                    // For all remaining units, a main charge of zero or less leaves focus where it
                    // is, and no message is shown.
                    if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, b_so_cot);
                        return; 
                    }
                }
                else
                {
                    next_cell(gr, b_so_cot);
                    return; 
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the block, for example a missing cell key, is shown
                // together with its message text, and focus stays put.
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }
        }
        /// <summary>
        /// Checks the value in the b_cot column with either P_KTRA_TN or P_KTRA_QT. When tn_qt is
        /// visible, its text picks the check: TN selects P_KTRA_TN and any other text selects
        /// P_KTRA_QT. When tn_qt is hidden, a VND currency selects P_KTRA_TN.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            // An empty currency is set to VND first, so a blank ma_nt goes to P_KTRA_TN whenever
            // tn_qt is hidden.
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }

            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }
            else
            {
                if (ma_nt.Text == "VND")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }

            // This step runs whether or not the check above passed, so dr_huyen is always rebound
            // from the tinh cell. It uses the same steps as huyen_lke.
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable b_dt_hie = Cthuvien.dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            Cthuvien.bang.P_BO_COT(ref b_dt_hie, new string[] { "ma_tinh", "huyen" });
                Cthuvien.bang.P_DOI_VTRI(ref b_dt_hie, "ma", "ten");
                dr_huyen.DataSource = b_dt_hie;
                dr_huyen.DisplayMember = "ten";
                dr_huyen.ValueMember = "ma";
        }
        /// <summary>
        /// Returns the text "true" or "false" rather than a bool. While b_nhap_file or b_xemlai is
        /// 1, the lookup result is ignored and the answer is "true". Otherwise b_huyen,
        /// upper-cased, is searched in the ma column of the district table for b_tinh, and a
        /// negative index gives "false".
        /// </summary>
        private string ktra_huyen_tinh(string b_tinh, string b_huyen)
        {
            DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            
            int n_coi = 0;
            
            if (b_nhap_file == 1) n_coi = 1;          
            else if (b_xemlai == 1) n_coi = 1;
            else n_coi = Cthuvien.bang.Fi_TIM_ROW(b_dt, "ma", b_huyen.ToUpper());
            
            if (n_coi < 0) return "false";
            return "true";
        }
        /// <summary>
        /// Upper-cases the typed quan_huyen name and matches it against the ten column of the
        /// district table for the row's tinh. An empty name always stops with a message. When a
        /// match is found, that row's ma_huyen is copied upper-cased into the huyen cell before the
        /// row advances.
        /// </summary>
        private void ktra_huyen()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            string b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            int n_coi = Cthuvien.bang.Fi_TIM_ROW(b_dt, "ten", b_huyen.ToUpper());
            if (b_huyen == "")
            {
                MessageBox.Show("loi: Chưa nhập quận huyện :loi");
                return;
            }
            if (n_coi < 0)
            {
                // An unmatched name stops only under TN. In any other case the row advances and
                // huyen keeps its earlier value.
                if (tn_qt.Text == "TN")
                {
                    MessageBox.Show("loi:Sai tên quận huyện :loi");
                    return;
                }
                else
                    next_cell(gr_lke, b_so_cot);
            }
            else
            {
                // As an example, a matched ma_huyen of ab12 is stored in huyen as AB12.
                string b_huyen1 = b_dt.Rows[n_coi]["ma_huyen"].ToString();
                gr_lke.ActiveRow.Cells["huyen"].Value = b_huyen1.ToUpper();
                next_cell(gr_lke, b_so_cot);
            }
        }
        /// <summary>
        /// Binds dr_huyen to the district table for the row's tinh, after P_BO_COT is applied with
        /// ma_tinh and huyen and P_DOI_VTRI with ma and ten. The list shows ten and returns ma.
        /// </summary>
        private void huyen_lke()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            Cthuvien.bang.P_BO_COT(ref b_dt, new string[] { "ma_tinh", "huyen" });
            Cthuvien.bang.P_DOI_VTRI(ref b_dt, "ma", "ten");
            dr_huyen.DataSource = b_dt;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";
        }
        /// <summary>
        /// Runs when the recipient phone is entered. It may require a phone, then looks up a stored
        /// record with CPN_DT_XEM using the customer code and the phone. It rebinds the destination
        /// drop-downs and fills cells of the active row from the first record. Any failure in the
        /// lookup or the binding is swallowed, and the row still advances.
        /// </summary>
        private void ktra_dthoai(UltraGrid gr, string b_cot)
        {
            try
            {
                // b_kieu_cty becomes 000 when FQL_KTRA for kieu_000 returns C, and any exception
                // from that call is ignored. Nothing in this method sets it back, so the phone
                // stays required on later calls.
                if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C") b_kieu_cty = "000";
            }
            catch
            {
            }
            if (b_kieu_cty == "000")
            {
                string b_dt_nban = gr_lke.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
                // Under 000, an empty phone stops with a message before the lookup, so no record
                // is fetched for a blank number.
                if (b_dt_nban == "")
                {
                    MessageBox.Show("loi: Chưa nhập điện thoại người nhận :loi");
                    return;
                }
            }
            string b_ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string b_dien_thoai = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            object[] b = new object[] { b_ma_kh, b_dien_thoai };
            try
            {
                DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(b, "CPN_DT_XEM");
                // The shared province table is copied before P_BO_COT, P_DOI_VTRI and P_DOI_TENCOL
                // act on it, so Cthuvien.se.b_dt_tinh keeps its columns. The ma_tinh column ends
                // up renamed to ma for binding.
                DataTable b_dt_tinh1 = Cthuvien.se.b_dt_tinh.Copy();
                Cthuvien.bang.P_BO_COT(ref b_dt_tinh1, new string[] { "ma", "kvuc" });
                Cthuvien.bang.P_DOI_VTRI(ref b_dt_tinh1, "ma_tinh", "ten");
                Cthuvien.bang.P_DOI_TENCOL(ref b_dt_tinh1, "ma_tinh", "ma");
                DataTable b_dt_nuoc = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
                Cthuvien.bang.P_DOI_VTRI(ref b_dt_nuoc, "ma", "ten");

                // Under QT, dr_tinh and dr_den both list the CPN_NUOC_LKE table, showing ten and
                // returning ma. Otherwise both list the copied province table, showing and
                // returning ma. P_KTRA_QT later scans the rows of dr_tinh.
                if (tn_qt.Text == "QT")
                {
                    dr_tinh.DataSource = b_dt_nuoc;
                    dr_tinh.DisplayMember = "ten";
                    dr_tinh.ValueMember = "ma";
                    dr_den.DataSource = b_dt_nuoc;
                    dr_den.DisplayMember = "ten";
                    dr_den.ValueMember = "ma";
                }
                else
                {
                    {
                        dr_tinh.DisplayMember = "ma";
                        dr_tinh.ValueMember = "ma";
                        dr_tinh.DataSource = b_dt_tinh1;
                        dr_den.DataSource = b_dt_tinh1;
                        dr_den.DisplayMember = "ma";
                        dr_den.ValueMember = "ma";
                    }
                }

                if (b_dt.Rows.Count > 0)
                {
                    
                    // Only blank name, address and province cells are filled, so values the clerk
                    // has already typed are kept. Every value comes from the first row returned.
                    if (gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["ten_kh"].Value = b_dt.Rows[0]["ten"].ToString();
                    }
                    if (gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["dchi"].Value = b_dt.Rows[0]["dchi"].ToString();
                    }
                    if (gr.ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["tinh"].Value = b_dt.Rows[0]["tinh"].ToString();
                    }

                    // District and ward are written whenever the record holds them, even over
                    // cells that are already filled. When both are present, xa_lke reads the
                    // quan_huyen value that was just written.
                    if (b_dt.Rows[0]["huyen"].ToString().Trim() != "")
                    {
                        huyen_lke();
                        gr.ActiveRow.Cells["quan_huyen"].Value = b_dt.Rows[0]["huyen"].ToString();
                    }
                    if (b_dt.Rows[0]["xa"].ToString().Trim() != "")
                    {
                        xa_lke();
                        gr.ActiveRow.Cells["xa_calralix"].Value = b_dt.Rows[0]["xa"].ToString();
                    }
                }
            }
            catch
            {
            }
            // The row advances even when the lookup failed or returned no rows.
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Binds dr_xa to the VTAI_MA_CALRALIX_XA_XEM table for the row's tinh and quan_huyen. If
        /// quan_huyen is null, ToString throws and the catch lets the lookup run with an empty
        /// district.
        /// </summary>
        private void xa_lke()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = "";
            try
            {
                b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch
            {
            }            
            DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { b_tinh,b_huyen }, "VTAI_MA_CALRALIX_XA_XEM");
            Cthuvien.bang.P_DOI_VTRI(ref b_dt, "ma", "ten");
            dr_xa.DataSource = b_dt;
            dr_xa.DisplayMember = "ten";
            dr_xa.ValueMember = "ma";
        }
        /// <summary>
        /// Checks the typed xa_calralix name, upper-cased, against the ten column of the ward table
        /// for the row's tinh and quan_huyen. An empty name always stops with a message, and an
        /// unknown name stops only under TN. Unlike ktra_huyen, this method writes no code back
        /// into the row.
        /// </summary>
        private void ktra_xa()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = "";
            try
            {
                b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch
            {
            }
            DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { b_tinh, b_huyen }, "VTAI_MA_CALRALIX_XA_XEM");
            string b_xa = gr_lke.ActiveRow.Cells["xa_calralix"].Text.ToString().Trim();
            int n_coi = Cthuvien.bang.Fi_TIM_ROW(b_dt, "ten", b_xa.ToUpper());
            if (b_xa == "")
            {
                MessageBox.Show("loi: Chưa nhập xã phường :loi");
                return;
            }
            if (n_coi < 0)
            {
                if (tn_qt.Text == "TN")
                {
                    MessageBox.Show("loi:Sai tên xã phường :loi");
                    return;
                }
                else
                    next_cell(gr_lke, b_so_cot);
            }
            else
            {
                next_cell(gr_lke, b_so_cot);
            }
        }
        /// <summary>
        /// Searches for the b_cot text, upper-cased, in the ma_tinh column of
        /// Cthuvien.se.b_dt_tinh. The matched row's ma value is written into the ma_tinh cell. For
        /// example, typed xy is searched as XY. The row advances only while b_enter is true.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int n_tim = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", b_ma.ToUpper());
            if (n_tim >= 0)
            {
                b_ma = Cthuvien.se.b_dt_tinh.Rows[n_tim]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = b_ma;
                if (b_enter)
                    next_cell(gr, b_so_cot);

            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // Focus returns to the tinh cell of gr_lke rather than of gr, and the row does not
                // advance.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Checks a country code against the ma cells of the rows in dr_tinh. The code is the b_cot
        /// text unless dr_den has a selected row, in which case that row's ma is used. With no
        /// selection, reading the selected row throws and the typed text is kept.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int b_i = 0;
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            try
            {
                b_ma = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {

            }


            // The scan stops at the first match. A match advances focus, shows the row's ten
            // followed by two spaces in ten_huyen, and sets b_i to 1.
            for (int b_j = 0; b_j < dr_tinh.Rows.Count; b_j++)
            {
                if (dr_tinh.Rows[b_j].Cells["ma"].Value.ToString() == b_ma)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[b_j].Cells["ten"].Value.ToString() + "  ";
                    b_i = 1;
                    break;
                }
            }
            if (b_i == 0)
            {
                // When no code matches, b_cot keeps the typed text and focus stays. On a match,
                // the chosen code is written back, so a dr_den selection replaces what was typed.
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
                return;
            }
            else
                gr.ActiveRow.Cells[b_cot].Value = b_ma;
        }

        /// <summary>
        /// Shows the product list in ten_huyen and does not advance focus. For units 610, 611, 590
        /// and 591, the customer name for the row's ma_kh, taken from Cthuvien.se.b_dt_ma_kh, is
        /// shown before the list.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
              // The list is built only while b_sp is empty, and later calls reuse the cached text.
              // If the b_dt_sp copy has no rows, b_sp stays empty and each call adds one more
              // comma to b_ma_sp.
              if (b_sp == "")
            {
                DataTable b_dt_sp = Cthuvien.se.b_dt_sp.Copy();
                ten_huyen.Text = "";
                for (int i = 0; i < b_dt_sp.Rows.Count; i++)
                {
                    ten_huyen.Text = ten_huyen.Text + b_dt_sp.Rows[i]["ma"].ToString() + "-"
                        + b_dt_sp.Rows[i]["ten"].ToString() + "; ";
                    // Starting from an empty b_ma_sp, codes A and B give ",A,B", and the trailing
                    // comma added below makes ",A,B,". This places every code between commas for
                    // the test in ktra_loai_bp. The display text for the same two codes becomes
                    // "A-x; B-y; ".
                    b_ma_sp = b_ma_sp + "," + b_dt_sp.Rows[i]["ma"].ToString();                 
                }
                b_sp = ten_huyen.Text;
                b_ma_sp += ",";
            }
            else
            {
                ten_huyen.Text = b_sp;
            }
                Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
                if (b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || b_se.ma_dvi == "590" || b_se.ma_dvi == "591")
                {
                    // If ma_kh is null, ToString throws and control lands in the catch below.
                    object c_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value;
                    string b_ma_kh = c_ma_kh.ToString();
                    int n_tim = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                    if (n_tim >= 0)
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[n_tim]["ten"].ToString() + " : " + ten_huyen.Text;
                }

            }
            catch 
            {               
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");                
            }
        }
        /// <summary>
        /// Builds the same product list and uses the same b_sp and b_ma_sp caching as ktra_lbp,
        /// without the customer-name prefix, and then advances focus.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
              if (b_sp == "")
            {
                DataTable b_dt_sp = Cthuvien.se.b_dt_sp.Copy();
                ten_huyen.Text = "";
                for (int i = 0; i < b_dt_sp.Rows.Count; i++)
                {
                    ten_huyen.Text = ten_huyen.Text + b_dt_sp.Rows[i]["ma"].ToString() + "-"
                        + b_dt_sp.Rows[i]["ten"].ToString() + "; ";
                    b_ma_sp = b_ma_sp + "," + b_dt_sp.Rows[i]["ma"].ToString();                 
                }
                b_sp = ten_huyen.Text;
                b_ma_sp += ",";
            }
            else
            {
                ten_huyen.Text = b_sp;
            }    
            
                next_cell(gr, b_so_cot);

            }
            catch 
            {               
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");                
            }
        }
        /// <summary>
        /// Accepts the b_cot text only if it appears between commas in b_ma_sp, so one of the list
        /// builders must have run first. With b_ma_sp set to ",A,B,", B passes, while AB and
        /// lower-case b fail. An empty entry returns with no message and no move.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_loai_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (b_loai_bp=="")
                    return;
                if (!b_ma_sp.Contains("," + b_loai_bp + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");                    
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");  
            }
        }
        /// <summary>
        /// Rewrites the service codes in b_cot in upper case with the spaces removed, then checks
        /// each comma-separated code. The first code that fails stops the check with a message.
        /// Once every code passes, cuoc_bs1 runs.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_ma_dv1 = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                b_ma_dv1 = b_ma_dv1.Replace(" ", "").Replace(" ", "");
                gr.ActiveRow.Cells[b_cot].Value = b_ma_dv1;

                string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                // For example, " kgia, cod " becomes "KGIA,COD" and splits into KGIA and COD.
                // Empty parts from doubled or leading commas are skipped in the loop.
                string[] b_mang = System.Text.RegularExpressions.Regex.Split(b_ma_dv1, ",");
                DataTable b_dt = new DataTable();
                DataTable b_dt1 = new DataTable();
                if (b_ma_dv1.Trim() != "")
                {
                    try
                    {
                        // If filtering throws, b_dt stays the empty table created above.
                        b_dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", b_so_hieu);
                    }
                    catch
                    {
                    }
                    try
                    {
                        b_dt1 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", b_so_hieu);
                    }
                    catch
                    {
                    }

                    for (int i = 0; i < b_mang.Length; i++)
                    {
                        if (b_mang[i].Trim() != "")
                        {
                            // A code found between commas in b_ma_dv passes without a table
                            // lookup. With b_ma_dv set to ",X,Y,", X passes here and XY does not.
                            // Other codes must appear in the ma column of the dv_gt rows for this
                            // so_hieu, and COD is accepted even when it is not listed.
                            if (!b_ma_dv.Contains(string.Format(",{0},", b_mang[i])))
                            {
                                if (Cthuvien.bang.Fi_TIM_ROW(b_dt, "ma", b_mang[i]) < 0)
                                {
                                    if (b_mang[i] == "COD")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show($"Lỗi: dịch vụ {b_mang[i]} chưa khai báo");
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    cuoc_bs1();
                }
                else
                {
                }
                Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();

                // An empty service field skips the checks and cuoc_bs1. The row then advances only
                // while b_loi_dv is empty.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: dịch vụ " + loi.Message);
            }
        }
        /// <summary>
        /// Handles the COD amount typed in b_cot. An empty or 0 amount is stored as 0: the extra
        /// charges are rebuilt without COD, the COD cells are cleared and the row advances. Any
        /// other amount is passed to tinh_cuoc_cod. A value that int.Parse rejects, such as 1.5 or
        /// one above the int range, shows an error and focus stays.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" ||gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // When service codes are present, the COD temporaries are zeroed before
                    // cuoc_bs_temp runs. cuoc_bs and cuoc_phat_bs then receive only the service
                    // parts.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();

                        double b_cuoc = 0;
                        b_cuoc += b_tem_cuoc_dv;

                        double b_cuoc_dtac = 0;
                        b_cuoc_dtac += b_tem_cuoc_dv_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
                    }
                    else
                    {
                        // The cell was just set to 0, so tinh_cuoc_cod receives 0. Its COD
                        // temporaries are then added to the service parts from cuoc_bs_temp.
                        int b_tien = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(b_tien);
                        cuoc_bs_temp();



                        double b_cuoc = 0, b_cuoc_dtac = 0;
                        b_cuoc = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b_cuoc_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
                    }
                    // Clears the COD number, the invoice cells and the listed COD charge cells, so
                    // no amount from an earlier entry remains on the row.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";                   
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, b_so_cot);
                    return;                    
                }
                else
                {
                    // Commas are removed first, so 1,500,000 parses as 1500000.
                    int b_gia = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",",""));
                    tinh_cuoc_cod(b_gia);
                    next_cell(gr_lke, b_so_cot);
                    return;
                }
            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: COD " + loi.Message);
            }
        }

        /// <summary>
        /// Handles the declared value in b_cot. A positive value adds KGIA to vung_sau and prices
        /// that one service with P_CUOC_DV. The result is stored in cuoc_kgia and added to the
        /// current totals. A zero, negative or unparsable value changes no charge.
        /// </summary>
        private void ktra_kgia(UltraGrid gr, string b_cot)
        {
            try
            {
                string kgia = gr.ActiveRow.Cells[b_cot].Text.ToString().Replace(",","");
                string b_dv = gr.ActiveRow.Cells["vung_sau"].Text.Trim().ToUpper();
                b_dv = b_dv.Replace(" ", "").Replace(" ", "");
                float b_gia = 0;
                try
                {
                    b_gia = float.Parse(kgia.ToString());
                }
                catch
                {

                }
                if (b_gia > 0)
                {
                    // The check is a substring test. For example, vung_sau holding COD becomes
                    // "COD,KGIA", and an empty vung_sau becomes ",KGIA"; ktra_dv skips the leading
                    // empty part.
                    if (!b_dv.ToString().Contains("KGIA"))
                    {
                        b_dv += ",KGIA";
                    }
                    gr.ActiveRow.Cells["vung_sau"].Value = b_dv;

                    try
                    {
                        Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
                        double b_cuoc_dv = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                        double b_cuoc_dv_dt = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Text);

                        double b_tem_cuoc = 0, b_tem_cuoc_dtac = 0;

                        DataTable b_dt = new DataTable();

                        string b_ba_ma = "";
                        try
                        {
                            // The partner code comes from ma_bcuoc when it can be read. It is
                            // blanked when FQL_KTRA for khai_thac returns C and b_so_id_ctu is
                            // "0". An exception in either step keeps the current value.
                            b_ba_ma = ma_bcuoc.SelectedValue.ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu =="0")
                            {
                                b_ba_ma = "";
                            }
                        }
                        catch
                        {
                        }

                        string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",","");
                        string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                        string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                        int b_huyen = 0;
                        // Only a huyen cell that reads exactly 1 passes 1 to P_CUOC_DV. Any other
                        // value passes 0.
                        if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                        int b_qt = 0;
                        string b_ma_dvu1 = "KGIA";
                        // Any currency other than VND passes 1 as the b_qt argument.
                        if (ma_nt.Text != "VND")
                            b_qt = 1;
                        b_loi_dv = "";
                        string b_tinh_gui = tinh_gui.Text;
                        int b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                        try
                        {
                            if (b_ma_dvu1.Trim() != "")
                            {
                                string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",","");
                                // P_CUOC_DV receives 2, the customer code, the partner code, KGIA,
                                // the weight with commas removed, the province, both flags, "0",
                                // the main charge, the sending province and the entry date as a
                                // number.
                                b_dt = P_CUOC_DV(2, b_ma_kh, b_ba_ma, b_ma_dvu1, b_kluong,
                                    b_tinh, b_huyen, b_qt, "0", b_cuoc_chinh, b_tinh_gui, b_ngay);

                                // A result with exactly one column is read as an error: its loi
                                // text is shown and the row stays where it is. In that case
                                // b_loi_dv stays empty.
                                if (b_dt.Columns.Count == 1)
                                {
                                    MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                    return;
                                }

                                b_tem_cuoc = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc");
                                b_tem_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                            }
                        }
                        catch (Exception loi)
                        {
                            MessageBox.Show(loi.Message);
                            // Setting b_loi_dv stops the advance below and also in ktra_dv.
                            // ktra_kgia clears it again the next time it prices a positive value.
                            b_loi_dv = "loi";
                            return;
                        }

                        // The surcharge is added to the totals read from the cells. For example, a
                        // cuoc_bs of 20000 with a surcharge of 8000 becomes 28000, while cuoc_kgia
                        // holds only the 8000.
                        b_cuoc_dv += b_tem_cuoc;
                        b_cuoc_dv_dt += b_tem_cuoc_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_kgia"].Value = b_tem_cuoc;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_dv;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dv_dt;
                    }
                    catch (Exception)
                    {
                        // Any other failure while pricing zeroes cuoc_bs and leaves cuoc_phat_bs
                        // and cuoc_kgia as they were.
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
                    }
                }
                // Zero and unparsable values reach this point directly, and they advance unless an
                // earlier failure left b_loi_dv set.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: dịch vụ " + loi.Message);
            }
        }
    }
}
