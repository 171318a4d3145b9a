/*
 * Validates the active row of the shipment entry grid one column at a time. A handler reads a
 * cell, checks it against cached session tables or a database lookup, may write derived codes and
 * fees back, and usually calls next_cell with b_so_cot only on success. The province, district and
 * ward handlers rebind the dr_tinh, dr_den, dr_huyen and dr_xa dropdowns, and they depend on the
 * tinh cell holding a province code. Shared fields carry state between calls: b_sp and b_ma_sp
 * cache the parcel type list for ktra_loai_bp, and b_loi_dv, which ktra_kgia clears and sets,
 * controls whether ktra_dv and ktra_kgia advance.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {

        /// <summary>
        /// Checks the weight cell. An empty or "0" kluong_qd is first copied from kluong, so kluong
        /// "2.5" with kluong_qd "" gives kluong_qd "2.5". Held (Treo) entries advance with no
        /// further checks. Otherwise, when chk_dtac is ticked, a ma_bcuoc value must be chosen.
        /// Then, for ma_dvi other than "631", cuoc_chinh1 runs and the row advances only for the
        /// listed unit codes, for unit "250" with one of the five listed customer codes, or when
        /// cuoc_chinh is above zero. A zero cuoc_chinh leaves the cell without any message.
        /// </summary>
        private void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd dt_nsd = Cthuvien.se.Fse_KTRA();

            string sTen = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (sTen == "" || sTen == "0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
            }
            else
            {
                if (chk_dtac.Checked)
                {
                    try
                    {
                        // Calling ToString on a null SelectedValue throws, so the catch handles
                        // the case where nothing is selected; an empty string value is reported
                        // directly.
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {
                            MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }
                    }
                    catch
                    {
                        // When no value is selected, the error is waived only if
                        // FQL_KTRA("khai_thac") returns "C". An exception from that call is not
                        // caught here and leaves this method.
                        if (lenh.FQL_KTRA("khai_thac") != "C")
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
                    }
                    else
                    {
                        if (dt_nsd.ma_dvi != "631")
                        {
                            // cuoc_chinh1 is called before the cuoc_chinh cell is read in the
                            // final branch below, so that test sees the cell as this call left it.
                            cuoc_chinh1();
                            // The customer code is read from gr_lke, not from gr, and only the
                            // unit "250" test below compares it.
                            string b_ma_khach = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            if (dt_nsd.ma_dvi == "190")
                            {
                                b_ma_khach = P_HOI_MA_kh(b_ma_khach);

                            }
                            if (dt_nsd.ma_dvi == "250" && (b_ma_khach == "TTHY" || b_ma_khach == "TTCM" || b_ma_khach == "TTHCM" || b_ma_khach == "TTBG" || b_ma_khach == "TTBN"))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (dt_nsd.ma_dvi == "740" || dt_nsd.ma_dvi == "741" ||
                               dt_nsd.ma_dvi == "743" || dt_nsd.ma_dvi == "150" || dt_nsd.ma_dvi == "540" ||
                               dt_nsd.ma_dvi == "330" || dt_nsd.ma_dvi == "310" || dt_nsd.ma_dvi == "631" || dt_nsd.ma_dvi == "960" || dt_nsd.ma_dvi == "961"
                               || dt_nsd.ma_dvi == "962"
                               || dt_nsd.ma_dvi == "963"
                               || dt_nsd.ma_dvi == "964"
                               || dt_nsd.ma_dvi == "700"
                               || dt_nsd.ma_dvi == "710"
                               || dt_nsd.ma_dvi == "720")
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            {
                                next_cell(gr, b_so_cot);
                            }
                        }
                        else
                        {
                            next_cell(gr, b_so_cot);

                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any exception from cuoc_chinh1 or the cell reads is shown with the weight
                    // prefix, and focus stays on the cell.
                    MessageBox.Show("lỗi: khối lượng " + ex.Message);
                }

            }
        }

        /// <summary>
        /// Checks the destination province or country. A blank currency defaults to VND. The
        /// domestic or international path comes from tn_qt when that control is visible, and
        /// otherwise from the currency, where VND means domestic. Afterwards dr_huyen is rebound to
        /// the districts of the tinh value whether or not the check passed, the same way huyen_lke
        /// does it.
        /// </summary>
        private void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }

            /* là hệ thống bắt buộc nhậpTN/QT và tên tỉnh huyện */
            Cthuvien.se.se_nsd dt_nsd = Cthuvien.se.Fse_KTRA();
            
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
            string b_ma = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable dt_huyen = Cthuvien.dbsql.Fdt_LKE(new Object[] { b_ma }, "VTAI_MA_HUYEN_XEM");

            // Dropping ma_tinh and huyen and reordering ma and ten leaves a list that stores the
            // district code and shows its name.
            bang.P_BO_COT(ref dt_huyen, new String[] { "ma_tinh", "huyen" });
            bang.P_DOI_VTRI(ref dt_huyen, "ma", "ten");
            dr_huyen.DataSource = dt_huyen;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";

        }

        /// <summary>
        /// Returns the text "true" or "false" rather than a bool. When b_nhap_file or b_xemlai
        /// equals 1 the answer is "true" without a search. Otherwise the uppercased district code
        /// is searched in the ma column of that province's districts; a code that is not listed
        /// gives -1 and so "false".
        /// </summary>
        private string ktra_huyen_tinh(string b_tinh, string b_huyen)
        {
            DataTable dt_huyen = Cthuvien.dbsql.Fdt_LKE(new Object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            int i_nhay = 0;
            if (b_nhap_file == 1)
            {
                i_nhay = 1;
            }
            else if (b_xemlai == 1)
            {
                i_nhay = 1;
            }
            else
            {
                i_nhay = bang.Fi_TIM_ROW(dt_huyen, "ma", b_huyen.ToUpper());

            }

            if (i_nhay < 0)
            {
                return "false";

            }
            else
            {
                return "true";
            }
        }
        /// <summary>
        /// Checks the district name typed into quan_huyen against the districts of the province in
        /// tinh, comparing the uppercased name with the ten column. A match stores that row's
        /// ma_huyen, uppercased, in the huyen cell and advances. An empty name is an error. An
        /// unknown name is an error only for domestic (TN) items; international ones advance with
        /// the free text.
        /// </summary>
        private void ktra_huyen()
        {

            string b_ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable dt_huyen = Cthuvien.dbsql.Fdt_LKE(new Object[] { b_ma_tinh }, "VTAI_MA_HUYEN_XEM");
            string b_ten_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            int i_huyen = bang.Fi_TIM_ROW(dt_huyen, "ten", b_ten_huyen.ToUpper());
            if (b_ten_huyen == "")
            {
                MessageBox.Show("loi: Chưa nhập quận huyện :loi");
            }
            else
            {


                if (i_huyen < 0)
                {
                    if (tn_qt.Text == "TN")
                    {
                        MessageBox.Show("loi:Sai tên quận huyện :loi");
                    }
                    else
                    {
                        next_cell(gr_lke, b_so_cot);
                    }

                }
                else
                {

                    string b_ma_huyen = dt_huyen.Rows[i_huyen]["ma_huyen"].ToString();
                    gr_lke.ActiveRow.Cells["huyen"].Value = b_ma_huyen.ToUpper();
                    next_cell(gr_lke, b_so_cot);
                }

            }
        }

        /// <summary>
        /// Rebinds dr_huyen to the districts of the province code in the tinh cell. ktra_dthoai
        /// calls it before filling quan_huyen, so the dropdown matches the district it fills in.
        /// </summary>
        private void huyen_lke()
        {
            string b_ma_tinh  = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable dt_huyen = Cthuvien.dbsql.Fdt_LKE(new Object[] { b_ma_tinh }, "VTAI_MA_HUYEN_XEM");

            bang.P_BO_COT(ref dt_huyen , new String[] { "ma_tinh", "huyen" });
            bang.P_DOI_VTRI(ref dt_huyen, "ma", "ten");
            dr_huyen.DataSource = dt_huyen;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";
        }


        /// <summary>
        /// Checks the recipient phone and pre-fills the row from a lookup. Once
        /// FQL_KTRA("kieu_000") returns "C", b_kieu_cty becomes "000" and nothing here resets it,
        /// so from then on an empty phone is refused. The customer code and phone are then looked
        /// up with CPN_DT_XEM and the province and country dropdowns are rebound. A found record
        /// fills empty name, address and province cells, and sets district and ward whenever the
        /// record has them. Any failure in that block is swallowed and the row advances anyway.
        /// </summary>
        private void ktra_dthoai(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                if (lenh.FQL_KTRA("kieu_000") == "C")
                {
                    b_kieu_cty = "000";
                }
            }
            catch { }
            if (b_kieu_cty == "000")
            {
                string sDTDen = gr_lke.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
                if (sDTDen == "")
                {
                    MessageBox.Show("loi: Chưa nhập điện thoại người nhận :loi");
                    return;
                }

            }

            string sMaKH = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();

            string sDT = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();

            object[] _p = new Object[] { sMaKH, sDT };

            try {
                DataTable dt = Cthuvien.dbsql.Fdt_LKE(_p, "CPN_DT_XEM");
                // The session table is copied before reshaping, so dropping columns and renaming
                // ma_tinh to ma does not alter Cthuvien.se.b_dt_tinh, which P_KTRA_TN still
                // searches by ma_tinh. After this, the ma column of the dropdown holds the ma_tinh
                // values.
                DataTable dstt = Cthuvien.se.b_dt_tinh.Copy();

                bang.P_BO_COT(ref dstt, new String[] { "ma", "kvuc" });
                bang.P_DOI_VTRI(ref dstt, "ma_tinh", "ten");
                bang.P_DOI_TENCOL(ref dstt, "ma_tinh", "ma");
                DataTable dsnn = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");

                bang.P_DOI_VTRI(ref dsnn, "ma", "ten");

                // International items list countries, shown by name, in both dropdowns. Domestic
                // items list provinces, shown and stored by their ma_tinh code.
                if (tn_qt.Text == "QT")
                {

                    dr_tinh.DataSource = dsnn;
                    dr_tinh.DisplayMember = "ten";
                    dr_tinh.ValueMember = "ma";

                    dr_den.DataSource = dsnn;
                    dr_den.DisplayMember = "ten";
                    dr_den.ValueMember = "ma";
                }
                else
                {
                    dr_tinh.DisplayMember = "ma";
                    dr_tinh.ValueMember = "ma";
                    dr_tinh.DataSource = dstt;

                    dr_den.DataSource = dstt;
                    dr_den.DisplayMember = "ma";
                    dr_den.ValueMember = "ma";

                }
                if (dt.Rows.Count > 0)
                {

                    if (gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["ten_kh"].Value = dt.Rows[0]["ten"].ToString();
                    }
                    if (gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["dchi"].Value = dt.Rows[0]["dchi"].ToString();
                    }
                    // The province goes into both ma_tinh and tinh, but only when tinh is empty.
                    // tinh must hold a code before huyen_lke and xa_lke run, because both read it.
                    if (gr.ActiveRow.Cells["tinh"].Value.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["ma_tinh"].Value = dt.Rows[0]["tinh"].ToString();
                        gr.ActiveRow.Cells["tinh"].Value = dt.Rows[0]["tinh"].ToString();
                    }
                    // Unlike name and address, district and ward overwrite whatever is already in
                    // the row. The order matters: quan_huyen is written before xa_lke is called,
                    // and xa_lke reads it to choose the wards.
                    if (dt.Rows[0]["huyen"].ToString().Trim() != "")
                    {

                        this.huyen_lke();
                        gr.ActiveRow.Cells["quan_huyen"].Value = dt.Rows[0]["huyen"].ToString();

                    }
                    if (dt.Rows[0]["xa"].ToString().Trim() != "")
                    {
                        this.xa_lke();
                        gr.ActiveRow.Cells["xa_calralix"].Value = dt.Rows[0]["xa"].ToString();
                    }
                }
             }
            catch {

            }
            next_cell(gr, b_so_cot);
        }

        /// <summary>
        /// Rebinds dr_xa to the wards for the tinh value and the quan_huyen value. A null
        /// quan_huyen throws inside the try, and the query is then sent with an empty district.
        /// </summary>
        private void xa_lke()
        {
            string b_ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_ma_huyen = "";
            try
            {
                b_ma_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch { }
            DataTable dt_xa = Cthuvien.dbsql.Fdt_LKE(new Object[] { b_ma_tinh, b_ma_huyen }, "VTAI_MA_CALRALIX_XA_XEM");
            bang.P_DOI_VTRI(ref dt_xa, "ma", "ten");
            dr_xa.DataSource = dt_xa;
            dr_xa.DisplayMember = "ten";
            dr_xa.ValueMember = "ma";
        }

        /// <summary>
        /// Checks the ward name in xa_calralix against the uppercased ten column of the ward list,
        /// fetched the same way as in xa_lke. An empty name is an error. An unknown name is an
        /// error for domestic (TN) items only. A match just advances, and no code is written back
        /// to the row.
        /// </summary>
        private void ktra_xa()
        {

            string b_ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_ma_huyen = "";
            try
            {
                b_ma_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch { }
            DataTable dt_xa = Cthuvien.dbsql.Fdt_LKE(new Object[] { b_ma_tinh, b_ma_huyen }, "VTAI_MA_CALRALIX_XA_XEM");
            string b_ten_xa = gr_lke.ActiveRow.Cells["xa_calralix"].Text.ToString().Trim();
            int i_xa = bang.Fi_TIM_ROW(dt_xa, "ten", b_ten_xa.ToUpper());
            if (b_ten_xa == "")
            {
                MessageBox.Show("loi: Chưa nhập xã phường :loi");
            }
            else
            {

                if (i_xa < 0)
                {
                    if (tn_qt.Text == "TN")
                    {
                        MessageBox.Show("loi:Sai tên xã phường :loi");
                    }
                    else
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                }
                else
                {
                   
                    next_cell(gr_lke, b_so_cot);
                }
            }

        }

        /// <summary>
        /// Domestic province check. The text in b_cot is uppercased and searched in the session
        /// table's ma_tinh column, and the matching row's ma value is stored in the ma_tinh cell;
        /// typed "ab" matches ma_tinh "AB", and ma_tinh receives that row's ma. The row advances
        /// only when b_enter is true. An unknown province shows a message and reactivates tinh on
        /// gr_lke.
        /// </summary>
        private void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {



            string sTen = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int i_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", sTen.ToUpper());
            if (i_row >= 0)
            {
                sTen = Cthuvien.se.b_dt_tinh.Rows[i_row]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = sTen;
                if (b_enter == true)
                {
                    next_cell(gr, b_so_cot);
                }

            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }

        /// <summary>
        /// International country check. When dr_den has a selected row, its ma replaces the typed
        /// text. That code is then compared exactly, without case folding, with the ma column of
        /// each dr_tinh row. A match shows the country name in ten_huyen and writes the code back
        /// into b_cot. No match shows an error and leaves the cell as typed.
        /// </summary>
        private void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            int i = 0;
            string sTen = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                sTen = dr_den.SelectedRow.Cells["ma"].Text;

            }
            catch { }

            for (int n_hang = 0; n_hang < dr_tinh.Rows.Count; n_hang++)
            {


                if (dr_tinh.Rows[n_hang].Cells["ma"].Value.ToString() == sTen)
                {
                    // next_cell is called inside the loop, before the code is written back at the
                    // end of the method.
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[n_hang].Cells["ten"].Value.ToString() + "  ";
                    i = 1;
                    break;
                }
            }
            if (i == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {

                gr.ActiveRow.Cells[b_cot].Value = sTen;

            }

        }

        /// <summary>
        /// Shows the parcel type list in ten_huyen and builds the cache the type check uses,
        /// without advancing. On first use, with b_ma_sp starting empty, b_sp gets text like "A-X;
        /// B-Y; " and b_ma_sp gets ",A,B," from the session b_dt_sp rows; later calls reuse b_sp.
        /// For units 610, 611, 590 and 591 the customer name from b_dt_ma_kh is put in front, after
        /// b_sp is saved, so the name is not cached. Any exception is reported as a wrong parcel
        /// code.
        /// </summary>
        private void ktra_lbp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {


            try
            {
                ten_huyen.Text = "";
                Cthuvien.se.se_nsd dt_nsd;
                if (b_sp == "")
                {

                    DataTable dt = Cthuvien.se.b_dt_sp.Copy();

                    ten_huyen.Text = "";
                    // If b_dt_sp has no rows, b_sp stays empty, so this block runs again on the
                    // next call and b_ma_sp gains another comma each time.
                    for (int r = 0; r < dt.Rows.Count; r++)
                    { ten_huyen.Text = ten_huyen.Text + dt.Rows[r]["ma"].ToString() + "-" + dt.Rows[r]["ten"].ToString() + "; "; b_ma_sp = b_ma_sp + "," + dt.Rows[r]["ma"].ToString(); }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";

                }
                else
                {
                    ten_huyen.Text = b_sp;

                }
                dt_nsd = Cthuvien.se.Fse_KTRA();
                if (dt_nsd.ma_dvi == "610" || dt_nsd.ma_dvi == "611" || dt_nsd.ma_dvi == "590" || dt_nsd.ma_dvi == "591")
                {
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int ikhach = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                    if (ikhach >= 0)
                    {
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[ikhach]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }

            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
                return;



            }
        }

        /// <summary>
        /// Builds the same cache and shows the same list as ktra_lbp, without the customer-name
        /// prefix, and advances once the list is shown.
        /// </summary>
        private void ktra_bill_dtac(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {


            try
            {
                ten_huyen.Text = "";

                if (b_sp == "")
                {

                    DataTable dt = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int r = 0; r < dt.Rows.Count; r++)
                    { ten_huyen.Text = ten_huyen.Text + dt.Rows[r]["ma"].ToString() + "-" + dt.Rows[r]["ten"].ToString() + "; "; b_ma_sp = b_ma_sp + "," + dt.Rows[r]["ma"].ToString(); }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";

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
                return;



            }

        }


        /// <summary>
        /// Checks the parcel type against b_ma_sp. Wrapping the code in commas makes the test match
        /// whole codes only: with ",A,BC," the type "B" searches ",B," and fails, while "BC"
        /// passes. An empty cell returns without a message or advance. ktra_lbp or ktra_bill_dtac
        /// must have built b_ma_sp first.
        /// </summary>
        private void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {

                string sloai_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (sloai_bp == "")
                {
                    return;
                }
                if (!b_ma_sp.Contains("," + sloai_bp + ","))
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
        /// Checks the extra service codes. The cell is uppercased, stripped of all spaces and
        /// written back, then split on commas, and empty pieces are skipped. A code passes when it
        /// appears in b_ma_dv, appears in the se.dv_gt rows filtered by the so_hieu cell, or is COD
        /// or KGIA; the first other code stops with an error. Once all codes pass, cuoc_bs1 runs;
        /// an empty cell skips both the checks and cuoc_bs1. The row advances only while b_loi_dv
        /// is empty.
        /// </summary>
        private void ktra_dv(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string sDV = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                sDV = sDV.Replace("　", "").Replace(" ", ""); // khoang trang va khoang trang dat
                gr.ActiveRow.Cells[b_cot].Value = sDV;
                string b_soHieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                // For example, "cod, x1" becomes "COD,X1" and splits into COD, which always
                // passes, and X1, which must be listed.
                string[] mChuoi = System.Text.RegularExpressions.Regex.Split(sDV.ToString(), ",");
                DataTable dt_dv = new DataTable();
                DataTable dt_cod = new DataTable();
                if (sDV.Trim() != "")
                {
                    try
                    {
                        // If the filter fails, dt_dv stays empty, so a code can pass only through
                        // b_ma_dv or the COD and KGIA exception.
                        dt_dv = bang.Fdt_LOC(se.dv_gt, "so_hieu", b_soHieu);
                    }catch{}
                    try
                    {
                        dt_cod = bang.Fdt_LOC(se.cod, "so_hieu", b_soHieu);
                    }catch{}
                    for (int i = 0; i < mChuoi.Length; i++)
                    {
                        if (mChuoi[i].Trim() != "")
                        {
                            if (!b_ma_dv.Contains(String.Format(",{0},", mChuoi[i])))
                            {
                                if (bang.Fi_TIM_ROW(dt_dv, "ma", mChuoi[i]) < 0 )
                                {
                                    if (mChuoi[i] == "COD" || mChuoi[i] == "KGIA")
                                    {
                                        
                                    }
                                    else
                                    {
                                        MessageBox.Show(String.Format("Lỗi: dịch vụ {0} chưa khai báo", mChuoi[i]));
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
                Cthuvien.se.se_nsd dt_nsd = Cthuvien.se.Fse_KTRA();

                // ktra_kgia clears b_loi_dv before each surcharge calculation and sets it to "loi"
                // when that query throws.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
                return;
            }

        }


        /// <summary>
        /// Checks the COD amount and recomputes the extra-fee cells. A blank or "0" amount is set
        /// to "0". If services are entered in vung_sau, the COD temporary fees are zeroed,
        /// cuoc_bs_temp runs, and cuoc_bs and cuoc_phat_bs get only the service parts. With no
        /// services, tinh_cuoc_cod runs on the parsed amount and the service and COD parts are
        /// added together. In both cases the cells listed below are reset and the row advances.
        /// </summary>
        private void ktra_cod(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        { 
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim()=="0"  )
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "" )
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double ccod =0, ccod_dtac=0;
                        ccod += b_tem_cuoc_dv;
                        ccod_dtac += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = ccod;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = ccod_dtac;
                    }
                    else
                    {
                        int i_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(i_cod);

                        cuoc_bs_temp();
                        double ccod = 0, ccod_dtac = 0;
                        ccod = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        ccod_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = ccod;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = ccod_dtac;

                    }

                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, b_so_cot);

                    
                }
                else
                { 
                    // Thousands separators are removed before parsing, so "1,500,000" gives
                    // 1500000. A value with a decimal point, or one above 2,147,483,647, makes
                    // int.Parse throw; this is reported as a COD error and the row does not
                    // advance.
                    int i_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(i_cod);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);

            }
        }


        /// <summary>
        /// Checks the declared value and adds its surcharge. Commas are removed and the amount is
        /// parsed as a float; text that cannot be parsed counts as 0. A positive value makes sure
        /// KGIA appears in vung_sau: an empty vung_sau becomes ",KGIA", whose empty first piece
        /// ktra_dv skips. The surcharge comes from P_CUOC_DV and is added to whatever cuoc_bs and
        /// cuoc_phat_bs hold at that moment; it is not recomputed from the parts.
        /// </summary>
        private void ktra_kgia(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string sTien_kgia = gr.ActiveRow.Cells[b_cot].Text.ToString().Replace(",", "");
                string sVung_sau = gr.ActiveRow.Cells["vung_sau"].Text.Trim().ToUpper();
                sVung_sau = sVung_sau.Replace("　", "").Replace(" ", "");
                float so_kgia = 0;
                
                try
                {
                    so_kgia = float.Parse(sTien_kgia.ToString());
                }
                catch { }
                
                if (so_kgia > 0)
                {
                    if(!sVung_sau.ToString().Contains("KGIA"))
                    {
                        sVung_sau += ",KGIA";
                    }

                    
                    gr.ActiveRow.Cells["vung_sau"].Value = sVung_sau;
                    try
                    {
                        Cthuvien.se.se_nsd dt_nsd = Cthuvien.se.Fse_KTRA();

                        double dbCuoc = chuyen_double((gr_lke.ActiveRow.Cells["cuoc_bs"].Text));

                        double dbCuoc_dtac = chuyen_double((gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Text));

                        double cdv = 0, cdv_dtac = 0;

                        DataTable dt_dv = new DataTable();
                        String b_ma_bcuoc = "";
                        // The tariff code defaults to the selected ma_bcuoc value, or empty when
                        // nothing is selected. It is forced empty when FQL_KTRA("khai_thac")
                        // returns "C" and b_so_id_ctu is "0".
                        try
                        {
                            b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();

                        }
                        catch { }
                        try
                        {
                            if (lenh.FQL_KTRA("khai_thac") == "C")
                            {
                                if (b_so_id_ctu == "0")
                                {
                                    b_ma_bcuoc = "";
                                }
                            }
                        }
                        catch { }
                        string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                        String ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                        // cdv starts as the kgia cell value and is passed to P_CUOC_DV as text, as
                        // the declared amount, before the computed surcharge replaces it.
                        cdv = chuyen_double((gr_lke.ActiveRow.Cells["kgia"].Text));
                        String b_tinh_den = gr_lke.ActiveRow.Cells["tinh"].Text.ToString();

                        // huyen = 1 thi ngoai qu?n huy?n = 0 thi noi huy?n
                        int i_huyen = 0;
                        // Only the exact text "1" sets i_huyen; any other content gives 0.
                        if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                            i_huyen = 1;
                        // trung quoc = 1 thi Nuoc ngoai 
                        int i_nuoc = 0;
                        string b_dv_kgia = "KGIA";
                        if (ma_nt.Text != "VND") i_nuoc = 1;

                        // Cleared here so that a failure in an earlier declared-value calculation
                        // no longer stops the row from advancing.
                        b_loi_dv = "";
                        string sNtg = tinh_gui.Text;
                        int ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                        


                        try
                        {

                            if (b_dv_kgia.Trim() != "")
                            {
                                String cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                                // A result with a single column is an error table, and its first
                                // row's loi text is shown. The method then returns without
                                // updating fees or advancing.
                                dt_dv = P_CUOC_DV(2, ma_kh, b_ma_bcuoc, b_dv_kgia, kluong, b_tinh_den, i_huyen, i_nuoc, cdv.ToString(),cuoc_chinh,sNtg,ngay);
                                if (dt_dv.Columns.Count == 1)
                                {
                                    MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                    return;
                                }
                                // Sums cuoc and cuoc_dtac over every row returned.
                                cdv = Cthuvien.bang.Fn_TIM_TONG(dt_dv, "cuoc");
                                cdv_dtac = Cthuvien.bang.Fn_TIM_TONG(dt_dv, "cuoc_dtac");

                            }
                            
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            b_loi_dv = "loi";
                            return;
                        }
                        dbCuoc += cdv;
                        dbCuoc_dtac += cdv_dtac;           
                        gr_lke.ActiveRow.Cells["cuoc_kgia"].Value =  cdv ; 
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = dbCuoc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = dbCuoc_dtac;
                      
                    }
                    catch (Exception)
                    {
                        // Any other failure in this block sets cuoc_bs to 0 but leaves
                        // cuoc_phat_bs as it was, and the row still advances if b_loi_dv is empty.
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
                    }
   

                }
                // With a zero or unparseable amount nothing is recalculated, and the row advances
                // only if b_loi_dv is empty, which may still hold "loi" from an earlier failed
                // run.
                if (b_loi_dv=="") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception E)
            {
                MessageBox.Show("Lỗi: dịch vụ " + E.Message);
                return;
            }
        }

    }
}
