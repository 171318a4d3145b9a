/*
 * Validation handlers for the cells of the shipment-entry grid on the giao_dich_300 form. They
 * cover weight, province, district, ward, recipient phone, item type, extra services, COD amount
 * and declared value. Each handler reads the active row, shows a message box when a value is
 * rejected, and calls next_cell to move the cursor only when the value passes, so any early return
 * leaves the user on the same cell. The district and ward dropdowns (dr_huyen, dr_xa) are rebuilt
 * from the row's "tinh" and "quan_huyen" cells, so those cells must be set before the lists are
 * loaded. Handlers share form fields: the cached item lists b_sp and b_ma_sp, the error flag
 * b_loi_dv, and the temporary fee totals b_tem_*.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : fnhap
    {
        #region ktra_kluong
        /// <summary>
        /// Checks the weight cell and decides whether the cursor may leave it. A blank or "0"
        /// converted weight (kluong_qd) is first copied from the raw weight, so later fee code
        /// always sees a value. A "Treo" status skips all checks. Otherwise the main fee is
        /// recalculated, and the cursor advances only for the listed unit codes, for the listed
        /// customer codes under unit 250, or when the main fee came out above zero.
        /// </summary>
        private void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd obj_ktra = Cthuvien.se.Fse_KTRA();

            // Text of the converted-weight cell, trimmed, so " 0 " is treated like "0" and gets
            // overwritten by the raw weight.
            string w_kluong_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if ((w_kluong_qd == "") || (w_kluong_qd == "0"))
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();

            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
            }
            else
            {
                // With the partner checkbox ticked, a partner route must be chosen before any fee
                // is computed. If SelectedValue is null, ToString throws, and the catch applies
                // the second rule: the user is stopped unless the "khai_thac" setting returns "C".
                if (chk_dtac.Checked)
                {


                    try
                    {
                        if ((ma_bcuoc.SelectedValue.ToString() == ""))
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }


                    }
                    catch (Exception)
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn tuyến phát");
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
                        if ((obj_ktra.ma_dvi != "631" ))
                        {
                            // cuoc_chinh1 runs before the cuoc_chinh cell is tested below, so the
                            // test at the end of this chain reads the freshly computed main fee.
                            cuoc_chinh1();

                            string w_tim_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            if (obj_ktra.ma_dvi == "190")
                            {
                                // For unit 190 the customer code is passed through P_HOI_MA_kh
                                // before being matched against the list below.
                                w_tim_ma_kh = P_HOI_MA_kh(w_tim_ma_kh);
                            }
                            if ((obj_ktra.ma_dvi == "250") && ((w_tim_ma_kh == "TTHY") || (w_tim_ma_kh == "TTCM") || (w_tim_ma_kh == "TTHCM") || (w_tim_ma_kh == "TTBG") || (w_tim_ma_kh == "TTBN")))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (((obj_ktra.ma_dvi == "740") || (obj_ktra.ma_dvi == "741") || (obj_ktra.ma_dvi == "743") || (obj_ktra.ma_dvi == "150")
                                || (obj_ktra.ma_dvi == "540") || (obj_ktra.ma_dvi == "330") || (obj_ktra.ma_dvi == "310") || (obj_ktra.ma_dvi == "631")
                                || (obj_ktra.ma_dvi == "960") || (obj_ktra.ma_dvi == "961") || (obj_ktra.ma_dvi == "962") || (obj_ktra.ma_dvi == "963") || (obj_ktra.ma_dvi == "964")
                                || (obj_ktra.ma_dvi == "700") || (obj_ktra.ma_dvi == "710")|| (obj_ktra.ma_dvi == "720")))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (Cthuvien.chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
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
                catch (Exception Exp)
                {
                    // Any exception from the fee calculation or cell access is reported here, and
                    // the cursor stays put.
                    System.Windows.Forms.MessageBox.Show("lỗi: khối lượng " + Exp.Message);
                }
            }
        }
        #endregion


        /// <summary>
        /// Validates the destination province and then reloads the district dropdown for it. When
        /// the domestic/international selector is visible, its text decides the check ("TN" uses
        /// the province table, anything else the country list). When it is hidden, the currency
        /// decides: VND is treated as domestic. A blank currency is defaulted to "VND" first, so it
        /// takes the domestic path.
        /// </summary>
        private void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            Cthuvien.se.se_nsd obj_ktra = Cthuvien.se.Fse_KTRA();
            if (tn_qt.Visible == true)
            {
                if ((tn_qt.Text == "TN"))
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
                if ((ma_nt.Text == "VND"))
                {
                    P_KTRA_TN(gr, b_cot);

                }
                else
                {
                    P_KTRA_QT(gr, b_cot);

                }
            }

            // The district list is reloaded even when the province check failed, using whatever
            // value the "tinh" cell holds.
            string w_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            System.Data.DataTable w_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { w_tinh }, "VTAI_MA_HUYEN_XEM");
            // Drops ma_tinh and huyen and puts "ma" and "ten" first, so the dropdown shows names
            // and stores codes. The same shaping is repeated in huyen_lke.
            Cthuvien.bang.P_BO_COT(ref w_dt, new String[] { "ma_tinh", "huyen" });
            Cthuvien.bang.P_DOI_VTRI(ref w_dt, "ma", "ten");

            dr_huyen.DataSource = w_dt;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";

        }

        /// <summary>
        /// Returns the strings "true" or "false" rather than a bool. During file import
        /// (b_nhap_file == 1) or review (b_xemlai == 1), the search is bypassed and the result is
        /// always "true". Otherwise the upper-cased district code is looked up in the "ma" column
        /// of the province's district list, and a negative index means not found.
        /// </summary>
        private string ktra_huyen_tinh(string b_tinh, string b_huyen)
        {
            System.Data.DataTable w_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");

            int w_tim = 0;
            if ((b_nhap_file == 1))
            {
                w_tim = 1;
            }
            else if ((b_xemlai == 1))
            {
                w_tim = 1;
            }
            else
            {
                w_tim = Cthuvien.bang.Fi_TIM_ROW(w_dt, "ma", b_huyen.ToUpper());
            }


            if ((w_tim < 0))
            {
                return "false";
            }
            else
            {
                return "true";
            }
        }

        /// <summary>
        /// Validates the district name typed in "quan_huyen" against the "ten" column of the
        /// province's district list, comparing upper-cased text. On a match, the district code from
        /// "ma_huyen" is written, upper-cased, into the hidden "huyen" cell. An unknown name blocks
        /// domestic ("TN") rows but lets other rows advance with no code stored. A blank name shows
        /// a message and does not advance.
        /// </summary>
        private void ktra_huyen()
        {
            string w_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            System.Data.DataTable w_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { w_tinh }, "VTAI_MA_HUYEN_XEM");
            string huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            // The search runs before the blank test, so for an empty name its result is computed
            // but unused.
            int w_tim = Cthuvien.bang.Fi_TIM_ROW(w_dt, "ten", huyen.ToUpper());

            if ((huyen == ""))
            {
                System.Windows.Forms.MessageBox.Show("loi: Chưa nhập quận huyện :loi");

            }
            else if ((w_tim < 0))
            {
                if (tn_qt.Text == "TN")
                {
                    System.Windows.Forms.MessageBox.Show("loi:Sai tên quận huyện :loi");
                    return;
                }
                next_cell(gr_lke, b_so_cot);

            }
            else
            {
                string w_ma_huyen = w_dt.Rows[w_tim]["ma_huyen"].ToString();

                gr_lke.ActiveRow.Cells["huyen"].Value = w_ma_huyen.ToUpper();
                next_cell(gr_lke, b_so_cot);
            }
        }

        /// <summary>
        /// Reloads dr_huyen with the districts of the province in the active gr_lke row.
        /// ktra_dthoai calls it before setting quan_huyen, so the dropdown matches the value it
        /// assigns.
        /// </summary>
        private void huyen_lke()
        {
            string w_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            System.Data.DataTable w_dt = Cthuvien.dbsql.Fdt_LKE(new object[] { w_tinh }, "VTAI_MA_HUYEN_XEM");
            Cthuvien.bang.P_BO_COT(ref w_dt, new String[] { "ma_tinh", "huyen" });
            Cthuvien.bang.P_DOI_VTRI(ref w_dt, "ma", "ten");

            dr_huyen.DataSource = w_dt;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";

        }


        /// <summary>
        /// Handles the recipient phone cell. When the "kieu_000" setting is "C", the company type
        /// becomes "000", and a blank phone is then rejected without advancing. Otherwise the
        /// method looks up a saved contact by customer code and phone (CPN_DT_XEM), binds the
        /// province dropdowns to the country list or the province list, and fills any empty name,
        /// address and province cells from the first match. It always advances at the end, even if
        /// the lookup threw.
        /// </summary>
        private void ktra_dthoai(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {

            try
            {
                // A failure to read the setting is swallowed, leaving b_kieu_cty at its previous
                // value.
                if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                {
                    b_kieu_cty = "000";
                }
            }
            catch
            {
            }

            if ((b_kieu_cty == "000"))
            {
                string w_dien_thoai = gr_lke.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();


                if ((w_dien_thoai == ""))
                {
                    System.Windows.Forms.MessageBox.Show("loi: Chưa nhập điện thoại người nhận :loi");
                    return;

                }

            }
            string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string dien_thoai = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            object[] para = { ma_kh, dien_thoai };
            try
            {


                // Rows hold the recipient's stored ten, dchi, tinh, huyen and xa. Only row 0 is
                // used when several match.
                System.Data.DataTable w_dt = Cthuvien.dbsql.Fdt_LKE(para, "CPN_DT_XEM");

                // tinh


                System.Data.DataTable w_tinh = Cthuvien.se.b_dt_tinh.Copy();
                // Works on a copy of the session province table, so dropping and renaming columns
                // does not change Cthuvien.se.b_dt_tinh, which P_KTRA_TN still searches by
                // "ma_tinh". After the rename, the old "ma" column is gone and "ma_tinh" becomes
                // "ma", so the dropdown value is the province code.
                Cthuvien.bang.P_BO_COT(ref w_tinh, new String[] { "ma", "kvuc" });
                Cthuvien.bang.P_DOI_VTRI(ref w_tinh, "ma_tinh", "ten");
                Cthuvien.bang.P_DOI_TENCOL(ref w_tinh, "ma_tinh", "ma");

                // quoc te
                System.Data.DataTable w_dt_nuoc = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
                Cthuvien.bang.P_DOI_VTRI(ref w_dt_nuoc, "ma", "ten");

                // International rows list countries in both the origin and destination dropdowns.
                // Domestic rows list province codes, shown as the code itself.
                if (tn_qt.Text == "QT")
                {


                    dr_tinh.DataSource = w_dt_nuoc;
                    dr_tinh.DisplayMember = "ten";
                    dr_tinh.ValueMember = "ma";

                    dr_den.DataSource = w_dt_nuoc;
                    dr_den.DisplayMember = "ten";
                    dr_den.ValueMember = "ma";
                }
                else
                {
                    dr_tinh.DisplayMember = "ma";
                    dr_tinh.ValueMember = "ma";
                    dr_tinh.DataSource = w_tinh;

                    dr_den.DataSource = w_tinh;
                    dr_den.DisplayMember = "ma";
                    dr_den.ValueMember = "ma";
                }
                if (w_dt.Rows.Count > 0)
                {

                    // ten nguoi  nhan

                    if (gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["ten_kh"].Value = w_dt.Rows[0]["ten"].ToString();
                    }

                    // dia chi
                    if (gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["dchi"].Value = w_dt.Rows[0]["dchi"].ToString();
                    }

                    // tinh den
                    if (gr.ActiveRow.Cells["tinh"].Value.ToString().Trim() == "")
                    {
                        // Both the hidden ma_tinh and the visible tinh get the same stored value.
                        // Later, P_KTRA_TN replaces ma_tinh with the code found in the province
                        // table.
                        gr.ActiveRow.Cells["ma_tinh"].Value = w_dt.Rows[0]["tinh"].ToString();
                        gr.ActiveRow.Cells["tinh"].Value = w_dt.Rows[0]["tinh"].ToString();
                    }

                    // quan huyen den

                    if (w_dt.Rows[0]["huyen"].ToString().Trim() != "")
                    {
                        // Loads the district list before quan_huyen is set. This step always runs
                        // when a stored district exists, even if the row already had one, so the
                        // stored value replaces it.
                        huyen_lke();
                        gr.ActiveRow.Cells["quan_huyen"].Value = w_dt.Rows[0]["huyen"].ToString();


                    }

                    //xa calralix

                    if (w_dt.Rows[0]["xa"].ToString().Trim() != "")
                    {
                        // xa_lke reads quan_huyen, so it must follow the district assignment above
                        // to fetch wards for the right district.
                        xa_lke();
                        gr.ActiveRow.Cells["xa_calralix"].Value = w_dt.Rows[0]["xa"].ToString();

                    }
                }

            }
            catch (Exception)
            {
            }
            next_cell(gr, b_so_cot);
        }

        /// <summary>
        /// Reloads dr_xa with the wards for the active row's province and district. A null district
        /// cell leaves the district empty instead of throwing, and the list is still queried.
        /// </summary>
        private void xa_lke()
        {
            string w_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string w_huyen = "";
            try
            {
                w_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch
            { }
            object[] para = { w_tinh, w_huyen };
            System.Data.DataTable w_dt = Cthuvien.dbsql.Fdt_LKE(para, "VTAI_MA_CALRALIX_XA_XEM");
            Cthuvien.bang.P_DOI_VTRI(ref w_dt, "ma", "ten");
            dr_xa.DataSource = w_dt;
            dr_xa.DisplayMember = "ten";
            dr_xa.ValueMember = "ma";
        }

        /// <summary>
        /// Validates the ward name in "xa_calralix" against the "ten" column of the ward list,
        /// comparing upper-cased text. The same rules apply as for districts: blank shows a message
        /// and does not advance, an unknown name blocks only domestic rows, and a match simply
        /// advances. Unlike ktra_huyen, no ward code is written back.
        /// </summary>
        private void ktra_xa()
        {
            string w_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string w_huyen = "";
            try
            {
                w_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch
            { }
            object[] para = { w_tinh, w_huyen };
            System.Data.DataTable w_dt = Cthuvien.dbsql.Fdt_LKE(para, "VTAI_MA_CALRALIX_XA_XEM");
            string xa = gr_lke.ActiveRow.Cells["xa_calralix"].Text.ToString().Trim();
            int w_tim = Cthuvien.bang.Fi_TIM_ROW(w_dt, "ten", xa.ToUpper());

            if ((xa == ""))
            {
                System.Windows.Forms.MessageBox.Show("loi: Chưa nhập xã phường :loi");

            }
            else if ((w_tim < 0))
            {
                if (tn_qt.Text == "TN")
                {
                    System.Windows.Forms.MessageBox.Show("loi:Sai tên xã phường :loi");
                    return;
                }
                next_cell(gr_lke, b_so_cot);

            }
            else
            {

                next_cell(gr_lke, b_so_cot);
            }
        }   

        /// <summary>
        /// Domestic province check. The typed text, upper-cased, is searched in the "ma_tinh"
        /// column of the session province table. When found, that row's "ma" value is stored in the
        /// hidden ma_tinh cell. The cursor advances only when b_enter is set, so a check triggered
        /// another way validates without moving. When not found, the "tinh" cell is reactivated.
        /// </summary>
        private void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string w_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int w_tim_ma = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", w_ma.ToUpper());

            if ((w_tim_ma < 0))
            {
                System.Windows.Forms.MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
            else
            {
                w_ma = Cthuvien.se.b_dt_tinh.Rows[w_tim_ma]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = w_ma;
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
        }

        /// <summary>
        /// International country check. A country selected in dr_den takes precedence over the
        /// typed text. If dr_den has no selected row, the exception is swallowed and the typed text
        /// is used. The code must equal a "ma" value in dr_tinh's rows exactly, with case kept. On
        /// a match, the country name plus two spaces is shown in ten_huyen, and the code is written
        /// back into the cell after next_cell has been called.
        /// </summary>
        private void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {

            // doi tac
            int w_tim_ma = 0;
            string w_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                w_ma = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if ((dr_tinh.Rows[i].Cells["ma"].Value.ToString() == w_ma))
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    w_tim_ma = 1;
                    break;
                }
            }
            if (w_tim_ma == 0)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                gr.ActiveRow.Cells[b_cot].Value = w_ma;
            }
        }

        /// <summary>
        /// Shows the list of item types in ten_huyen as "ma-ten; " pairs. On first use it builds
        /// two caches from the session item table: b_sp, the display text, and b_ma_sp, a
        /// comma-delimited code list used by ktra_loai_bp. Units 610, 611, 590 and 591 get the
        /// customer's name prefixed when the customer code is found. This method never advances the
        /// cursor.
        /// </summary>
        void ktra_lbp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {

            try
            {
                ten_huyen.Text = "";

                // The caches are built only while b_sp is empty. If the item table itself is
                // empty, b_sp stays empty and the loop runs again on the next call, adding one
                // more comma to b_ma_sp each time.
                if ((b_sp == ""))
                {
                    System.Data.DataTable w_dt = Cthuvien.se.b_dt_sp.Copy();

                    ten_huyen.Text = "";
                    for (int z = 0; z < w_dt.Rows.Count; z++)
                    {

                        ten_huyen.Text = ten_huyen.Text + w_dt.Rows[z]["ma"].ToString() + "-" + w_dt.Rows[z]["ten"].ToString() + "; ";
                        // Each code is appended after a comma and a final comma is added after the
                        // loop. Starting from empty, codes A and B give ",A,B,", so every code is
                        // enclosed in commas.
                        b_ma_sp = b_ma_sp + "," + w_dt.Rows[z]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }

                Cthuvien.se.se_nsd obj_nsd = Cthuvien.se.Fse_KTRA();
                if (obj_nsd.ma_dvi == "610" || obj_nsd.ma_dvi == "611" || obj_nsd.ma_dvi == "590" || obj_nsd.ma_dvi == "591")
                {

                    string w_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int w_tim_ma_kh = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", w_ma_kh);
                    if ((w_tim_ma_kh >= 0))
                    {
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[w_tim_ma_kh]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }

        /// <summary>
        /// Fills ten_huyen from the same item-type cache as ktra_lbp, building it on first use, and
        /// then advances the cursor, which ktra_lbp does not do.
        /// </summary>
        void ktra_bill_dtac(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {

            try
            {
                ten_huyen.Text = "";

                if ((b_sp == ""))
                {
                    System.Data.DataTable w_dt = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int z = 0; z < w_dt.Rows.Count; z++)
                    {
                        ten_huyen.Text = ten_huyen.Text + w_dt.Rows[z]["ma"].ToString() + "-" + w_dt.Rows[z]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + w_dt.Rows[z]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }

        }
        /// <summary>
        /// Accepts an item type only if it appears in b_ma_sp, the list built by ktra_lbp or
        /// ktra_bill_dtac. Before either has run, only an empty cell gets past this check. A blank
        /// cell returns without a message and without advancing.
        /// </summary>
        private void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string w_loai_kl = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (w_loai_kl == "")
                    return;

                // Wrapping the code in commas makes the test exact. ",A,B," contains ",B," but not
                // ",AB,", so a partial code such as "A" cannot match "AB".
                if (!b_ma_sp.Contains("," + w_loai_kl + ","))
                {
                    System.Windows.Forms.MessageBox.Show("lỗi: loại bưu phẩm");
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }


            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: Loại bưu phẩm");
            }

        }

        /// <summary>
        /// Normalises the comma-separated extra-service list in the current cell and checks each
        /// code. A code passes if it is in b_ma_sp-style list b_ma_dv, or in the services already
        /// recorded for this item number in the session dv_gt table, or if it is COD or KGIA. The
        /// first unknown code shows a message and stops. When every code passes, the supplementary
        /// fee is recomputed by cuoc_bs1.
        /// </summary>
        private void ktra_dv(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                // Upper-cases and removes spaces, then writes the result back. For example, " cod,
                // x1 " becomes "COD,X1", which splits into "COD" and "X1".
                string w_vung_sau = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                w_vung_sau = w_vung_sau.Replace(" ", "").Replace(" ", "");

                gr.ActiveRow.Cells[b_cot].Value = w_vung_sau;
                string w_id_ctu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] w_array = Regex.Split(w_vung_sau, ",");
                System.Data.DataTable w_dt_dv = new System.Data.DataTable(), w_dt_cod = new System.Data.DataTable();
                if (w_vung_sau.Trim() != "")
                {
                    try
                    {
                        // A failed filter leaves the empty table created above, so only b_ma_dv,
                        // COD and KGIA can then pass.
                        w_dt_dv = Cthuvien.bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", w_id_ctu);
                    }
                    catch { }
                    try
                    {
                        w_dt_cod = Cthuvien.bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", w_id_ctu);
                    }
                    catch { }
                    for (int i = 0; i < w_array.Length; i++)
                    {
                        // Empty pieces from doubled or trailing commas, as in "COD,,X1,", are
                        // skipped.
                        if ((w_array[i].Trim() != ""))
                        {
                            if (!b_ma_dv.Contains(string.Format(",{0},", w_array[i])))
                            {
                               
                                if (Cthuvien.bang.Fi_TIM_ROW(w_dt_dv, "ma", w_array[i]) < 0)
                                {
                                    if (w_array[i] == "COD" || w_array[i] == "KGIA")
                                    {

                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", w_array[i]));
                                        return;
                                    }
                                }
                            }
                        }

                    }
                    cuoc_bs1();
                }
                Cthuvien.se.se_nsd w_nsd = Cthuvien.se.Fse_KTRA();
                // Advancing depends on b_loi_dv, which the fee code can set to a non-empty value.
                // ktra_kgia sets it to "loi" when the service price lookup fails.
                if ((b_loi_dv == "")) next_cell(gr_lke, b_so_cot);
            }
            catch (Exception Exp)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: dịch vụ " + Exp.Message);
            }

        }

        /// <summary>
        /// Handles the COD amount cell. For a blank or zero amount, the cell becomes "0", the
        /// supplementary fees are recalculated without COD, and all COD and invoice cells are reset
        /// before advancing. For a non-zero amount, the thousands separators are removed, the COD
        /// fee is computed by tinh_cuoc_cod, and the cursor advances. An amount that int.Parse
        /// rejects, such as one with a decimal point or one too large for int, ends in the "COD"
        /// error message without advancing.
        /// </summary>
        private void ktra_cod(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            // kiem tra tien thu


            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        // With services present, the COD temporaries are cleared before
                        // cuoc_bs_temp runs. The supplementary fee then equals only the service
                        // part: cuoc_bs = b_tem_cuoc_dv and cuoc_phat_bs = b_tem_cuoc_dv_dtac.
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double w_cuoc_cod = 0;
                        w_cuoc_cod += b_tem_cuoc_dv;

                        double w_cuoc_cod_dtac = 0;
                        w_cuoc_cod_dtac += b_tem_cuoc_dv_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = w_cuoc_cod;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = w_cuoc_cod_dtac;
                    }
                    else
                    {


                        // This branch runs only when there are no services. It parses the cell
                        // just set to "0", and tinh_cuoc_cod then prices a zero COD amount before
                        // the temporary totals are added.
                        int w_tien_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);

                        //  tinh cuoc cu
                        tinh_cuoc_cod(w_tien_cod);
                        cuoc_bs_temp();
                        double w_cuoc_cod = 0;
                        double w_cuoc_cod_dtac = 0;
                        w_cuoc_cod = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        w_cuoc_cod_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = w_cuoc_cod;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = w_cuoc_cod_dtac;
                    }


                    // The COD fee cells and invoice cells are cleared only on the zero path. A
                    // non-zero amount leaves them to tinh_cuoc_cod.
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
                    // "1,500,000" becomes "1500000" and parses to 1500000.
                    int w_tien_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(w_tien_cod);
                    next_cell(gr_lke, b_so_cot);
                }




            }
            catch (Exception Exp)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: COD " + Exp.Message);
            }
        }

        /// <summary>
        /// Handles the declared-value cell. A positive value makes sure "KGIA" is in the service
        /// list, prices the declared-value service through P_CUOC_DV, and adds that price to the
        /// current supplementary fees. A value of zero or less, or one that does not parse, adds
        /// nothing, and only the advance check at the end runs.
        /// </summary>
        private void ktra_kgia(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            // kiem tra khai gia


            try
            {
                string w_khai_gia = gr.ActiveRow.Cells[b_cot].Text.ToString().Replace(",", "");
                string w_vung_sau = gr.ActiveRow.Cells["vung_sau"].Text.Trim().ToUpper();
                w_vung_sau = w_vung_sau.Replace(" ", "").Replace(" ", "");


                float w_check_kgia = 0;
                try
                {
                    // A value that float.Parse rejects leaves the value at 0, so the whole pricing
                    // block is skipped without a message.
                    w_check_kgia = float.Parse(w_khai_gia.ToString());
                }
                catch { }


                if (w_check_kgia > 0)
                {
                    // This is a substring test. Any list already containing "KGIA" is left
                    // unchanged. A list such as "COD" becomes "COD,KGIA", while an empty list
                    // becomes ",KGIA", whose empty first piece ktra_dv skips.
                    if (!w_vung_sau.ToString().Contains("KGIA"))
                    {
                        w_vung_sau = w_vung_sau + ",KGIA";
                    }
                    gr.ActiveRow.Cells["vung_sau"].Value = w_vung_sau;
                    try
                    {
                        // tinh cuoc gtri tiep theo


                        se.se_nsd w_ndung = Cthuvien.se.Fse_KTRA();

                        // The new charge is added on top of whatever cuoc_bs and cuoc_phat_bs
                        // already hold. Running this handler again on the same row adds the charge
                        // again.
                        double w_cuoc_bs1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                        double w_cuoc_bs_dtac1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Text);

                        double w_tien_cuoc = 0;
                        double w_tien_cuoc_dtac = 0;

                        System.Data.DataTable w_dt_cuoc_dv1 = new System.Data.DataTable();

                        string w_ma_bc_tuyen = "";
                        try
                        {
                            w_ma_bc_tuyen = ma_bcuoc.SelectedValue.ToString();
                        }
                        catch
                        {
                        }
                        // When the "khai_thac" setting is "C" and the document id b_so_id_ctu is
                        // "0", the route code is blanked. This happens even if a route was
                        // selected.
                        try
                        {
                            if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                            {
                                w_ma_bc_tuyen = "";
                            }
                        }
                        catch { }
                        string w_kluong_chuan1 = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");

                        string w_tim_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                        // The declared value from the "kgia" cell goes to P_CUOC_DV as a string.
                        // After the call, this variable is reused to hold the computed service
                        // price.
                        w_tien_cuoc = chuyen_double(gr_lke.ActiveRow.Cells["kgia"].Text);


                        string w_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                        // Flags passed to the price query: w_74_qh is 1 when the hidden district
                        // cell holds "1", and w_ma_nt is 1 for any currency other than VND.
                        int w_74_qh = 0;
                        if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                            w_74_qh = 1;

                        int w_ma_nt = 0;
                        string w_dvu_nt = "KGIA";

                        if (ma_nt.Text != "VND")
                            w_ma_nt = 1;

                        // The error flag is reset here only, so when the declared value is not
                        // positive, the final advance check sees the flag left by earlier
                        // handlers.
                        b_loi_dv = "";
                        string w_tinh_gui = tinh_gui.Text;


                        // The entry date is converted by chuyen.CNG_SO into the numeric form that
                        // P_CUOC_DV takes.
                        int w_ngay_ptu = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text);

                        try
                        {
                            if ((w_dvu_nt.Trim() != ""))
                            {
                                string w_gt_thu = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                                // Mode 2 of P_CUOC_DV prices the single service "KGIA" for this
                                // customer, route, weight, destination and origin province, using
                                // the main fee cuoc_chinh with commas removed.
                                w_dt_cuoc_dv1 = P_CUOC_DV(2, w_tim_ma_kh, w_ma_bc_tuyen, w_dvu_nt, w_kluong_chuan1, w_tinh, w_74_qh, w_ma_nt, w_tien_cuoc.ToString(), w_gt_thu, w_tinh_gui, w_ngay_ptu);
                                // A single-column result signals an error, and its "loi" cell is
                                // shown. The method then returns without updating the fee cells
                                // and without advancing.
                                if (w_dt_cuoc_dv1.Columns.Count == 1)
                                {
                                    System.Windows.Forms.MessageBox.Show(w_dt_cuoc_dv1.Rows[0]["loi"].ToString());
                                    return;
                                }
                                // The customer charge and the partner charge are summed separately
                                // over all returned rows.
                                w_tien_cuoc = Cthuvien.bang.Fn_TIM_TONG(w_dt_cuoc_dv1, "cuoc");
                                w_tien_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(w_dt_cuoc_dv1, "cuoc_dtac");
                            }
                        }
                        catch (Exception Exp)
                        {
                            // Setting b_loi_dv to "loi" is what stops both this handler and a
                            // later ktra_dv from advancing until the flag is reset.
                            System.Windows.Forms.MessageBox.Show(Exp.Message);
                            b_loi_dv = "loi";
                            return;
                        }


                        // With cuoc_bs at 20000 and a KGIA price of 5000, cuoc_bs becomes 25000,
                        // and cuoc_kgia records the 5000 on its own.
                        w_cuoc_bs1 += w_tien_cuoc;
                        w_cuoc_bs_dtac1 += w_tien_cuoc_dtac;


                        gr_lke.ActiveRow.Cells["cuoc_kgia"].Value = w_tien_cuoc;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = w_cuoc_bs1;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = w_cuoc_bs_dtac1;
                    }
                    catch (Exception)
                    {
                        // Any other failure in the pricing block zeroes the customer supplementary
                        // fee but leaves the partner fee cell unchanged.
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
                    }
                }

                if ((b_loi_dv == "")) next_cell(gr_lke, b_so_cot);
            }
            catch (Exception Exp)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: dịch vụ " + Exp.Message);
            }
        }
    }
}
