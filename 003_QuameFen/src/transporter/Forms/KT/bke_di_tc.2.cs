/*
 * Handlers for a Windows Forms screen that builds an outgoing list of bills for a chosen partner,
 * confirms it to the database, and deletes, reloads or exports it. Bill numbers typed into so_hieu
 * go through BILL_CT, which looks the bill up by stored procedure, prices it, and puts it into the
 * gr_lke grid through ultraDataSource1; for some units a bill unknown to the database is built
 * from the b_dt_excel table instead. btn_xn_Click checks the header fields, turns the grid into
 * XML and sends it to a unit-specific procedure. Shared fields carry state between handlers:
 * b_so_id_ctu holds the current document id, and b_bstt and b_so_hieu_enter steer where focus goes
 * after each bill is entered.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Documents.Excel;
using Cthuvien;
using CrystalDecisions.Shared;
using Microsoft.CSharp;
namespace transporter.Forms.KT
{
    public partial class bke_di_tc : fnhap
    {
        /// <summary>
        /// Confirms the current grid as an outgoing list. Each check shows a message and returns
        /// before anything is sent, so order matters: partner chosen and present in the
        /// BP_MA_BCUOC_DT list, then the dates, the list name, and the partner again. Only after
        /// all pass is the XML sent, and only on success are the lists refreshed and the form
        /// reset.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Confirming is refused while chk_lactuyen is ticked; in that mode BILL_CT loads
            // existing documents rather than building a new list.
            if (chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            se.se_nsd se_nsd = se.Fse_KTRA();
            DataTable tb1;
            DataTable dt_ma_dtac = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // co_dt goes from "K" to "C" once the chosen partner code matches a "ma" value in the
            // partner list; the loop stops at the first match.
            string co_dt = "K";
            for (int i = 0; i < dt_ma_dtac.Rows.Count; i++)
            {
                if (ma_dtac.Value.ToString() == dt_ma_dtac.Rows[i]["ma"].ToString())
                {
                    co_dt = "C";
                    break;
                }
            }

            if (co_dt == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // The grid is copied to a DataTable, and bang.P_TENCOL_LOW is given it by reference
            // before any column is read by its lower-case name.
            tb1 = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref tb1);
            for (int i_ec = 0; i_ec < tb1.Rows.Count; i_ec++)
            {
                {
                    // Amounts typed with thousands separators are stripped of commas, and blanks
                    // become "0". For example "1,250,000" becomes "1250000", and "" or "  "
                    // becomes "0".
                    tb1.Rows[i_ec]["cod"] = tb1.Rows[i_ec]["cod"].ToString().Replace(",", "");
                    if (tb1.Rows[i_ec]["cod"].ToString().Trim() == "") tb1.Rows[i_ec]["cod"] = "0";
                    tb1.Rows[i_ec]["ppnl"] = tb1.Rows[i_ec]["ppnl"].ToString().Replace(",", "");
                    if (tb1.Rows[i_ec]["ppnl"].ToString().Trim() == "") tb1.Rows[i_ec]["ppnl"] = "0";
                    tb1.Rows[i_ec]["tong"] = tb1.Rows[i_ec]["tong"].ToString().Replace(",", "");
                    if (tb1.Rows[i_ec]["tong"].ToString().Trim() == "") tb1.Rows[i_ec]["tong"] = "0";
                }
            }

            // The table name is set before bang.bang_xml turns the table into the XML string that
            // is passed to the procedure.
            tb1.TableName = "bp";
            for (int i = 0; i < tb1.Rows.Count; i++)
            {
                // Blank charge and district cells become "0", the same as the amount columns
                // above.
                if (tb1.Rows[i]["cuoc_bs"].ToString() == "")
                {
                    tb1.Rows[i]["cuoc_bs"] = "0";
                }
                if (tb1.Rows[i]["cuoc_phat"].ToString() == "")
                {
                    tb1.Rows[i]["cuoc_phat"] = "0";
                }
                if (tb1.Rows[i]["huyen"].ToString() == "")
                {
                    tb1.Rows[i]["huyen"] = "0";
                }
                try
                {
                    // Weight is rounded to a whole number with Math.Round, which rounds halves to
                    // even by default: "12.6" becomes 13, "2.5" becomes 2. A value that does not
                    // parse is left unchanged because the exception is swallowed.
                    tb1.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(tb1.Rows[i]["kluong"].ToString()), 0).ToString());
                }
                catch
                {
                }
                // stt is renumbered 1..n in grid order, so any numbers already in that column are
                // replaced.
                tb1.Rows[i]["stt"] = i + 1;
            }

            string xml_bke_bp = bang.bang_xml(tb1);
            // Both dates are converted with chuyen.CNG_SO; the checks below treat a result of
            // 30000101 as having no usable date.
            int so_ngay = chuyen.CNG_SO(ngay_ht.Text);
            int so_ngay_dk = chuyen.CNG_SO(ngay_dk_den.Text);

            // Only for units 148, 141 and 142 is the expected arrival date required; for other
            // units it is sent as converted.
            if (se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "142")
            {
                if (so_ngay_dk == 30000101)
                {
                    MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
                    ngay_dk_den.Focus();
                    return;
                }
            }
            // For every unit, the receipt date must convert to something other than 30000101.
            if (so_ngay == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }

            string b_ten_cts = ten_ctu.Text.ToString();
            if (b_ten_cts == "")
            {
                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                ten_ctu.Focus();
                return;
            }

            string b_ma_doi_tac = ma_dtac.Value.ToString();
            if (b_ma_doi_tac == "")
            {
                MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                ma_dtac.Focus();
                return;
            }
            // A weight that does not parse as an integer leaves kluong_bk at 0.
            int kluong_bk = 0;

            try
            {
                kluong_bk = int.Parse(kluong_bke.Value.ToString());
            }
            catch { }
            // If knoi has no selection, SelectedValue.ToString() throws, and the delivery type
            // stays as an empty string.
            string b_kieu_phat_nhanh = "";
            try
            {
                b_kieu_phat_nhanh = knoi.SelectedValue.ToString();
            }
            catch { }
            // x holds the nine parameters shared by most procedures. x_vl repeats them in the same
            // order and adds the delivery type and the phi_kn fee, for the procedure that takes
            // eleven parameters.
            object[] x = { xml_bke_bp, so_ngay, b_ma_doi_tac, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, so_ngay_dk, kluong_bk };
            object[] x_vl =
            {
                xml_bke_bp,
                so_ngay,
                b_ma_doi_tac,
                b_so_id_ctu,
                ten_ctu.Text,
                chuyen.OBJ_S(tui_so.Value),
                gio.Text,
                so_ngay_dk,
                kluong_bk,
                b_kieu_phat_nhanh,
                phi_kn.Value.ToString()
            };
            try
            {
                // The unit code picks the procedure: 740, 741 and 743 use the _740 variant, 210
                // uses _210, 320 and 590 use _2 with the longer array, and every other unit uses
                // _1.
                if ((se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741") ||
                    (se_nsd.ma_dvi == "743"))
                {
                    dbsql.P_GOIHAM(x, "CPN_KT_XN_BP_CUOC_DI_740");
                }
                else if (se_nsd.ma_dvi == "210")
                {
                    dbsql.P_GOIHAM(x, "CPN_KT_XN_BP_CUOC_DI_210");
                }
                else if (se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "590")
                {
                    dbsql.P_GOIHAM(x_vl, "CPN_KT_XN_BP_CUOC_DI_2");
                }
                else dbsql.P_GOIHAM(x, "CPN_KT_XN_BP_CUOC_DI_1");

                // After a successful call the confirmed-documents list is reloaded, the working
                // grid is emptied, and P_MOI resets the header so the next list starts fresh.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu đi thành công");

                P_MOI();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }

        }

        /// <summary>
        /// Pressing Enter in this date box reloads the pending list through P_LKE.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        /// <summary>
        /// Resets the form, then reloads the confirmed-documents list.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        /// <summary>
        /// Clicking a row in the confirmed-documents grid makes its so_id_ctu the current document
        /// and loads its bills through CHUYEN_HANG. Any exception, for example when there is no
        /// active row, is ignored.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the grid into a table, runs bang.P_DON on it keyed on the xac_nhan column, and
        /// rebinds the result through ultraDataSource1.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Same round trip as btnchon_Click, but uses bang.P_BO_HANG with the xac_nhan column and
        /// the "X" mark.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Deletes the whole current document after a Yes/No prompt. Only b_so_id_ctu is sent to
        /// CPN_XN_DI_XOA_1.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            DialogResult dlr = MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ",
                                               MessageBoxButtons.YesNo);
            if (dlr == DialogResult.Yes)
            {
                object[] pas =
                    {
                        b_so_id_ctu
                       
                    };

                try
                {
                    // On success the grid is emptied, the confirmed list is reloaded, and P_MOI
                    // clears the header. On failure nothing is cleared and the error is shown.
                    dbsql.P_GOIHAM(pas, "CPN_XN_DI_XOA_1");

                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }

                catch (SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Puts the form back into new-document state. btn_xn_Click sends b_so_id_ctu as it stands,
        /// so after this it sends "0". Then the header and the grid are cleared through CT_MOI and
        /// an empty ultraDataSource1, and focus moves to the partner box.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ma_dtac.Focus();

        }

        /// <summary>
        /// Handles clicks in the working grid. It clears b_enter, may unlock two columns, and
        /// toggles the confirm mark.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
            se.se_nsd se_nsd = se.Fse_KTRA();
            if (gr_lke.ActiveCell == null)
            {
                return;
            }
            // grid2.Fi_TIM_ROW returns the index of the row that was clicked, and the checks below
            // use that index.
            int ma_h = grid2.Fi_TIM_ROW(gr_lke);

            // For the listed units, clicking a row whose so_id is "0" makes the tinh and kluong
            // columns editable. BILL_CT gives so_id "0" to bills it builds from b_dt_excel. The
            // change applies to the whole column, so it stays in effect for other rows.
            if (gr_lke.Rows[ma_h].Cells["so_id"].Text == "0" && (se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "532"
                                || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "360"))
            {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
            }

            string key_column;
            key_column = gr_lke.ActiveCell.Column.Key;
            // A click in xac_nhan toggles the cell between empty and "X". Any other value is left
            // as it is.
            if (key_column == "xac_nhan")
            {
                if (gr_lke.Rows[ma_h].Cells["xac_nhan"].Value.ToString() == "")
                {
                    gr_lke.Rows[ma_h].Cells["xac_nhan"].Value = "X";
                }
                else if (gr_lke.Rows[ma_h].Cells["xac_nhan"].Value.ToString() == "X")
                {
                    gr_lke.Rows[ma_h].Cells["xac_nhan"].Value = "";
                }
            }
        }

        /// <summary>
        /// Leaving the date box reloads the confirmed-documents list for the new date.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        //************ thiết lập giá trị các cột trong đơn hàng
        private string P_COT_SUA()
        {
            string cot_sua = "";
            if (ma_kh.Checked)
            {
                cot_sua = "ma_kh";
            }
            else if (tinh.Checked)
            {
                cot_sua = "tinh";
            }
            else if (huyen.Checked)
            {
                cot_sua = "huyen";
            }
            else if (cod.Checked)
            {
                cot_sua = "cod";
            }
            else if (kluong_phat.Checked)
            {
                cot_sua = "kluong_phat";
            }
            else if (loai_bp_phat.Checked)
            {
                cot_sua = "loai_bp_phat";
            }
            else if (dv_bs.Checked)
            {
                cot_sua = "dv_bs";
            }
            else if (huyen.Checked)
            {
                cot_sua = "huyen";
            }
            else if (cuoc_phat.Checked)
            {
                cot_sua = "cuoc_phat";
            }
            else if (cuoc_bs.Checked)
            {
                cot_sua = "cuoc_bs";
            }
            else if (bill_dtac.Checked)
            {
                cot_sua = "bill_dtac";
            }
            else if (dchi.Checked)
            {
                cot_sua = "dchi";
            }
            else if (ghi_chu.Checked)
            {
                cot_sua = "ghi_chu";
            }
            return cot_sua;
        }

        /// <summary>
        /// Enter with a non-empty bill number runs BILL_CT and clears the box. b_so_hieu_enter is
        /// set to "1" so so_hieu_Leave can pull focus back. Any other key resets the flag to "0".
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    // BILL_CT sets b_bstt to "K" for unit 170 and to "C" for other units, and only
                    // on the path that builds a bill from b_dt_excel. When it is "K" the user
                    // stays in so_hieu; otherwise the first grid row is activated and the column
                    // from P_COT_SUA opens for editing.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";

                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        gr_lke.Rows[0].Activate();
                        string cotsua = P_COT_SUA();
                        if (cotsua != "")
                        {
                            gr_lke.ActiveRow.Cells[cotsua].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }

        /// <summary>
        /// Adds the bill typed in so_hieu to the grid. If the bill is already listed, its cell is
        /// only activated. Otherwise its id is looked up with CPN_SO_HIEU_CTU. A known bill is
        /// either priced into the grid or, while chk_lactuyen is ticked, used to find and open the
        /// document that holds it. An unknown bill is built from b_dt_excel for the listed units
        /// and rejected for all others.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd se_nsd = se.Fse_KTRA();

            // The bill number is upper-cased before the grid search and the database lookup, so
            // "ab12" and "AB12" are the same bill.
            string b_so_hieu = so_hieu.Text.ToUpper();
            int r = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if (r < 0)
            {
            }
            else
            {
                gr_lke.Rows[r].Cells["so_hieu"].Activate();
                return;
            }
            DataTable dt = new DataTable();
            object[] pas_bill =
            {
                b_so_hieu
            };
            DataTable dt_so_id = dbsql.Fdt_LKE(pas_bill, "CPN_SO_HIEU_CTU");
            try
            {
                // When the active row's tinh text is exactly two characters, the two charge
                // columns switch to a format with two decimal places. Any failure, such as no
                // active row, is ignored.
                string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                if (tinh.Length == 2)
                {
                    string format_s = "###.###.###";
                    {
                        format_s += ".##";
                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format_s;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_s;

                }
            }
            catch { }

            if (dt_so_id.Rows.Count > 0)
            {
                string id_sh = dt_so_id.Rows[0]["so_id"].ToString();
                // Charge parameters are the bill id, the partner, the receipt date converted with
                // chuyen.CNG_CSO, then 0 and three empty strings.
                object[] pas_cuoc =
                {
                    id_sh, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "", "", ""
                };
                if (chk_lactuyen.Checked == false)
                {
                    try
                    {
                        // A failing charge lookup leaves dt as the empty table created above, so
                        // it falls into the branch that reports the bill as already handled.
                        dt = dbsql.Fdt_LKE(pas_cuoc, "CPN_BILL_DI_CUOC_CT");
                    }
                    catch (Exception)
                    {
                    }

                    if (dt.Rows.Count > 0)
                    {
                        // A non-zero COD amount has its surcharge recomputed by P_HOI_CUOC_COD
                        // from the amount, province and district, and the result replaces cuoc_bs.
                        if (dt.Rows[0]["cod"].ToString().Trim() != "" & dt.Rows[0]["cod"].ToString().Trim() != "0")
                        {
                            int tien_cod_tren = int.Parse(dt.Rows[0]["cod"].ToString().Trim());
                            string ma_tinh = dt.Rows[0]["tinh"].ToString().Trim();
                            string ma_huyen = dt.Rows[0]["huyen"].ToString().Trim();
                            int cuoc_cod = P_HOI_CUOC_COD(tien_cod_tren, ma_tinh, ma_huyen);
                            dt.Rows[0]["cuoc_bs"] = cuoc_cod.ToString();
                        }

                        // VAT is added only when chk_vat is ticked and the row's vat text is
                        // exactly "0.0000". For VND, tong 125000 gives vat 12500 and tong 137500,
                        // both rounded to whole units. Other currencies are not rounded: 12.5
                        // gives 1.25 and 13.75, and the charge and vat columns get a two-decimal
                        // format.
                        if (chk_vat.Checked)
                        {
                            if (dt.Rows[0]["vat"].ToString().Trim() == "0.0000")
                            {
                                if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                                {
                                    dt.Rows[0]["vat"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                                    dt.Rows[0]["tong"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());

                                }
                                else
                                {
                                    dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                                    dt.Rows[0]["tong"] = (double.Parse(dt.Rows[0]["tong"].ToString())) + double.Parse(dt.Rows[0]["vat"].ToString());
                                    string format_s = "###.###.###";
                                    {
                                        format_s += ".##";
                                    }
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format_s;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_s;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format_s;
                                }

                            }
                        }

                        // bang.bang_ultra is given the priced row, ultraDataSource1 and the grid
                        // itself, and the grid is then rebound to ultraDataSource1.
                        bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                    else
                    {
                        // No charge row means the bill cannot be added. b_loi_excel is set to "1",
                        // and CPN_BILL_DI_TIM is asked which document, date and partner already
                        // hold it. If that lookup fails or returns no row, only the bill number is
                        // reported.
                        b_loi_excel = "1";
                        try
                        {
                            dt = dbsql.Fdt_LKE(pas_cuoc, "CPN_BILL_DI_TIM");
                            string b_tcts = dt.Rows[0]["ten_ctu"].ToString();
                            string b_ngay_ht = chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
                            string b_ma_dt = dt.Rows[0]["ma_dtac"].ToString();

                            MessageBox.Show("Loi: Bill " + b_so_hieu + " đã khai thác: Ctừ-" + b_tcts + " Ngày-" + b_ngay_ht +
                                            " đi-" + b_ma_dt);
                        }
                        catch
                        {
                            MessageBox.Show("Loi: Bill " + b_so_hieu);

                        }
                    }
                }
                else
                {

                    // In chk_lactuyen mode the bill's own document becomes current, and the date
                    // box takes that document's date. The confirmed list reloads, the document's
                    // bills load through CHUYEN_HANG, and the row with this bill is activated. If
                    // the search returns no row, nothing changes.
                    dt = dbsql.Fdt_LKE(pas_cuoc, "CPN_BILL_DI_TIM");
                    if (dt.Rows.Count > 0)
                    {
                        b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                        string b_ngay = dt.Rows[0]["ngay_ht"].ToString();
                        ngay_ht.Text = chuyen.CSO_CNG(b_ngay);
                        P_LKE_XN();
                        CHUYEN_HANG(b_so_id_ctu);
                        int rh = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        if (rh < 0) { }
                        else gr_lke.Rows[rh].Activate();
                    }

                }
            }
            else
            {

                // Only the listed unit codes may add a bill that the database does not know. For
                // any other unit the bill is rejected and focus returns to so_hieu.
                if ((se_nsd.ma_dvi == "530") || (se_nsd.ma_dvi == "531") || (se_nsd.ma_dvi == "532") || (se_nsd.ma_dvi == "570")
                    || (se_nsd.ma_dvi == "571") || (se_nsd.ma_dvi == "740") || (se_nsd.ma_dvi == "743") || (se_nsd.ma_dvi == "741") || (se_nsd.ma_dvi == "730") || (se_nsd.ma_dvi == "731")
                    || (se_nsd.ma_dvi == "170") || (se_nsd.ma_dvi == "171") || (se_nsd.ma_dvi == "172") || (se_nsd.ma_dvi == "260") || (se_nsd.ma_dvi == "350") || (se_nsd.ma_dvi == "351")
                    || (se_nsd.ma_dvi == "360") || (se_nsd.ma_dvi == "420") || (se_nsd.ma_dvi == "440") || (se_nsd.ma_dvi == "460") || (se_nsd.ma_dvi == "400") || (se_nsd.ma_dvi == "401") || (se_nsd.ma_dvi == "402")
                    || (se_nsd.ma_dvi == "310") || (se_nsd.ma_dvi == "330") || (se_nsd.ma_dvi == "280") || (se_nsd.ma_dvi == "150") || (se_nsd.ma_dvi == "340") || (se_nsd.ma_dvi == "460") || (se_nsd.ma_dvi == "220") || (se_nsd.ma_dvi == "660") || (se_nsd.ma_dvi == "200")
                    || (se_nsd.ma_dvi == "210") || (se_nsd.ma_dvi == "900") || (se_nsd.ma_dvi == "910") || (se_nsd.ma_dvi == "920") || (se_nsd.ma_dvi == "890")
                    || (se_nsd.ma_dvi == "610") || (se_nsd.ma_dvi == "510") || (se_nsd.ma_dvi == "350") || (se_nsd.ma_dvi == "351") || (se_nsd.ma_dvi == "190") || (se_nsd.ma_dvi == "930") || (se_nsd.ma_dvi == "130") || (se_nsd.ma_dvi == "120") || (se_nsd.ma_dvi == "950") || (se_nsd.ma_dvi == "490") || (se_nsd.ma_dvi == "640") || (se_nsd.ma_dvi == "641") || (se_nsd.ma_dvi == "642") || (se_nsd.ma_dvi == "650")
                    || (se_nsd.ma_dvi == "520") || (se_nsd.ma_dvi == "160") || (se_nsd.ma_dvi == "170"))
                {
                    if (ma_dtac.Value == null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        return;
                    }
                    // dt is still the empty table created at the start, so bang.P_THEM_COL gives
                    // it every grid column by name before the one blank row is added.
                    bang.P_THEM_COL(ref dt, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen",
                    "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu" });
                    dt.Rows.Add();
                    // The bill's row in b_dt_excel is found by upper-cased bill number. If none is
                    // found, each copy below throws, the exception is swallowed, and the field
                    // stays blank. The same happens for any single column that b_dt_excel lacks,
                    // so one missing column does not stop the rest.
                    int hanh_nguyen = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                    dt.Rows[0]["ma_dvi"] = se_nsd.ma_dvi;
                    // so_id "0" marks a bill built here rather than loaded from the database;
                    // gr_lke_ClickCell tests for that value.
                    dt.Rows[0]["so_id"] = "0";
                    dt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                    dt.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                    try
                    {
                        dt.Rows[0]["kluong"] = b_dt_excel.Rows[hanh_nguyen]["kluong"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[hanh_nguyen]["kluong_qd"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["huyen"] = b_dt_excel.Rows[hanh_nguyen]["huyen"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["cod"] = b_dt_excel.Rows[hanh_nguyen]["cod"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[hanh_nguyen]["loai_bp"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[hanh_nguyen]["loai_bp"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["ma_kh"] = b_dt_excel.Rows[hanh_nguyen]["ma_kh"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["tinh"] = b_dt_excel.Rows[hanh_nguyen]["tinh"];
                    }
                    catch { }
                    try
                    {
                        // The b_dt_excel column dv feeds both dv_bs and vung_sau.
                        dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[hanh_nguyen]["dv"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[hanh_nguyen]["dv"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[hanh_nguyen]["bill_dtac"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["dchi"] = b_dt_excel.Rows[hanh_nguyen]["dchi"];
                    }
                    catch { }
                    try
                    {
                        dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[hanh_nguyen]["ghi_chu"];
                    }
                    catch { }
                    try
                    {
                        // The new row starts marked for confirmation with "X".
                        dt.Rows[0]["xac_nhan"] = "X";
                    }
                    catch { }

                    // Unit 640 takes the province from the grid's first existing row instead of
                    // from b_dt_excel.
                    if (se_nsd.ma_dvi == "640")
                    {

                        try
                        {
                            dt.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                        }
                        catch { }
                    }

                    // The built row is committed so that it is Unchanged before it is passed to
                    // bang.bang_ultra.
                    dt.AcceptChanges();

                    bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                    gr_lke.DataSource = ultraDataSource1;
                    int ma_h = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    // Starting at column index 5, the first editable column in the new bill's row
                    // is activated and opened for editing. b_bstt is then set for so_hieu_KeyDown.
                    // If no column from index 5 on is editable, nothing is activated and b_bstt
                    // keeps its old value.
                    for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                        {
                            string key_column = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                            gr_lke.Rows[ma_h].Cells[key_column].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            if (se_nsd.ma_dvi == "170")
                            {

                                b_bstt = "K";
                            }
                            else
                                b_bstt = "C";
                            break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        /// <summary>
        /// When so_hieu_KeyDown has just handled Enter, leaving the box pulls focus back once and
        /// clears the flag, so the next Leave works normally.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }

        }

        /// <summary>
        /// Reloads the pending list through P_LKE.
        /// </summary>
        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// An empty list name is filled with the selected partner's "ten" text in upper case. With
        /// no selected partner, the exception is ignored and the name stays empty.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch { }
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports through P_IN with "E".
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            P_IN("E");
        }

        /// <summary>
        /// Picks the export layout by unit. Units 530–532, 180–184, 260 and 430 use bd3_doitac_2
        /// with layout 2. Units 740, 741 and 743 use layout 2 when the first dr_mau entry is
        /// selected and bd3_doitac with layout 1 otherwise. All other units use layout 1. Every
        /// call passes "E" and the document id shown in so_id_ctu.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            if (se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "532" || se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "182"
                || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "430")
            {
                bd3_doitac_2("E", 2, so_id_ctu.Text);
            }
            else if ((se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741") ||
                    (se_nsd.ma_dvi == "743"))
            {
                if (dr_mau.SelectedIndex == 0) bd3_doitac_2("E", 2, so_id_ctu.Text);
                else
                {
                    bd3_doitac("E", 1, so_id_ctu.Text);
                }
            }
            else
            {
                bd3_doitac("E", 1, so_id_ctu.Text);
            }
        }

    }
}
