/*
 * Handles the actions of a WinForms screen that builds and confirms an outgoing list of items in
 * grid gr_lke for a partner chosen in ma_dtac. Items are added by typing a code into so_hieu and
 * pressing Enter. BILL_CT looks the code up through stored procedures and then does one of four
 * things: loads a priced row, reports where the code was already processed, jumps to the existing
 * document, or, for listed unit codes, builds a row from the imported table b_dt_excel.
 * btn_xn_Click normalizes the grid's numeric text, serializes it with bang.bang_xml and sends it
 * with header fields to a stored procedure chosen by the user's unit code. The shared fields
 * b_so_id_ctu, b_bstt and b_so_hieu_enter carry the current document id and the keyboard-flow
 * state between handlers, and P_MOI resets the document id to "0".
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Path = System.IO.Path;
using dbsql = Cthuvien.dbsql;
using System.Data.SqlClient;

namespace transporter.Forms.KT
{
    public partial class bke_di_tc : fnhap
    {
        /// <summary>
        /// Confirms the list by checking the mode, partner, dates and name, normalizing the grid
        /// values and then calling one stored procedure. Every failed check shows a message and
        /// returns before anything is sent, and the form is refreshed only after the call succeeds.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Confirmation is refused while chk_lactuyen is checked, because in that mode BILL_CT
            // moves to existing documents instead of adding rows.
            if (chk_lactuyen.Checked == true)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            Cthuvien.se.se_nsd nd = Cthuvien.se.Fse_KTRA();
            //==gan ô combo================
            DataTable dr1;
            // Valid partner codes are read from the list named BP_MA_BCUOC_DT on every click. The
            // loop below compares ma_dtac against its "ma" column.
            DataTable dt = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");

            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // Ktra stays "K" until a matching code is found and then becomes "C". The loop stops
            // at the first match, so duplicate codes in the list change nothing.
            string Ktra = "K";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (ma_dtac.Value.ToString() == dt.Rows[i]["ma"].ToString())
                {
                    Ktra = "C";
                    break;
                }
            }
            if (Ktra == "K")
            {
                MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // The grid is copied into a DataTable, and bang.P_TENCOL_LOW is applied to the copy
            // before its columns are addressed by the lowercase names used below.
            dr1 = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dr1);
            for (int i = 0; i < dr1.Rows.Count; i++)
            {
                // Thousands separators are removed and blanks become "0" in cod, ppnl and tong.
                // For example, "1,250,000" becomes "1250000" and an empty cell becomes "0".
                dr1.Rows[i]["cod"] = dr1.Rows[i]["cod"].ToString().Replace(",", "");
                if (dr1.Rows[i]["cod"].ToString().Trim() == "")
                    dr1.Rows[i]["cod"] = "0";
                dr1.Rows[i]["ppnl"] = dr1.Rows[i]["ppnl"].ToString().Replace(",", "");
                if (dr1.Rows[i]["ppnl"].ToString().Trim() == "")
                    dr1.Rows[i]["ppnl"] = "0";
                dr1.Rows[i]["tong"] = dr1.Rows[i]["tong"].ToString().Replace(",", "");
                if (dr1.Rows[i]["tong"].ToString().Trim() == "")
                    dr1.Rows[i]["tong"] = "0";

            }
            // The table name is set before the table is serialized by bang.bang_xml further down.
            dr1.TableName = "bp";
            for (int i = 0; i < dr1.Rows.Count; i++)
            {
                // Blank cuoc_bs, cuoc_phat and huyen cells default to "0". Unlike cod, ppnl and
                // tong, their commas are not removed here.
                if (dr1.Rows[i]["cuoc_bs"].ToString() == "")
                {
                    dr1.Rows[i]["cuoc_bs"] = "0";
                }
                if (dr1.Rows[i]["cuoc_phat"].ToString() == "")
                {
                    dr1.Rows[i]["cuoc_phat"] = "0";
                }
                if (dr1.Rows[i]["huyen"].ToString() == "")
                {
                    dr1.Rows[i]["huyen"] = "0";
                }
                // kluong is rounded to a whole number, so "2.6" becomes 3. Math.Round uses
                // banker's rounding by default, so "2.5" becomes 2. If the text does not parse,
                // for example when it is blank, the exception is swallowed and the cell keeps its
                // old value.
                try
                {
                    dr1.Rows[i]["kluong"] = int.Parse(Math.Round(
                        double.Parse(dr1.Rows[i]["kluong"].ToString()), 0).ToString());

                }
                catch
                {

                }
                // stt is renumbered 1..n in the current grid order, overwriting whatever it held.
                dr1.Rows[i]["stt"] = i + 1;


            }


            string bang1 = bang.bang_xml(dr1);

            // Both dates are converted by chuyen.CNG_SO. A result of 30000101 is the value the
            // checks below treat as failing.
            int ngay_nhan = chuyen.CNG_SO(ngay_ht.Text);
            int ngay_den = chuyen.CNG_SO(ngay_dk_den.Text);
            // The inner if has no braces of its own, so it belongs to this unit-code test. A
            // missing expected arrival date blocks only units 148, 141 and 142, and other units
            // send the value unchanged.
            if (nd.ma_dvi == "148" || nd.ma_dvi == "141" || nd.ma_dvi == "142")
                if (ngay_den == 30000101)
                {
                    MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
                    ngay_dk_den.Focus();
                    return;
                }
            if (ngay_nhan == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
   

            // The list name is required. tinhc holds the name only for this check, and
            // ten_ctu.Text is read again when the arguments are built.
            string tinhc = ten_ctu.Text.ToString();
            if(tinhc=="")
            {
                MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                ten_ctu.Focus();
                return;
            }
            // ma_dtac.Value was already checked for null above, so this test catches a value whose
            // text is empty.
            string tuyenc = ma_dtac.Value.ToString();
            if (tuyenc == "")
            {
                MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                ma_dtac.Focus();
                return;
            }
            // If kluong_bke has no value or its text is not an integer, the exception is swallowed
            // and 0 is sent.
            int kl_bke = 0;
            try
            {
                kl_bke = int.Parse(kluong_bke.Value.ToString());
            }
            catch
            { }
            // A knoi selection is optional. If nothing is selected, the failed read is swallowed
            // and an empty string is sent.
            string knoi_tc = "";
            try
            {
                knoi_tc = knoi.SelectedValue.ToString();
            }
            catch
            {
            }


            // Both argument arrays carry the same nine values in the same order. lenh1 adds
            // knoi_tc and the text of phi_kn at the end.
            object[] lenh = { bang1, ngay_nhan, tuyenc, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text,ngay_den,kl_bke };
            object[] lenh1 = { bang1, ngay_nhan, tuyenc, b_so_id_ctu, ten_ctu.Text, chuyen.OBJ_S(tui_so.Value), gio.Text, ngay_den,kl_bke,
                        knoi_tc,phi_kn.Value.ToString()
            };
            try
            {
                //== gan dt gui proc=================
                string proc = "CPN_KT_XN_BP_CUOC_DI_1";
                // The procedure is chosen by the unit code. The default is CPN_KT_XN_BP_CUOC_DI_1,
                // with overrides for 740/741/743 and for 210. The ifs run in sequence, but none of
                // their codes overlap.
                if (nd.ma_dvi=="740" || nd.ma_dvi == "741" || nd.ma_dvi == "743")
                {
                    proc = "CPN_KT_XN_BP_CUOC_DI_740";
                }
                if (nd.ma_dvi == "210")
                {
                    proc = "CPN_KT_XN_BP_CUOC_DI_210";
                }
                // Only units 320 and 590 use the longer lenh1 argument list.
                if (nd.ma_dvi == "320" || nd.ma_dvi == "590")
                {
                    proc = "CPN_KT_XN_BP_CUOC_DI_2";
                    dbsql.P_GOIHAM(lenh1, proc);
                }
                else
                    dbsql.P_GOIHAM(lenh, proc);
                // These steps run only after the call succeeds: P_LKE_XN refreshes, the grid
                // source is cleared, the message is shown and P_MOI resets the document. If the
                // call fails, the grid stays as it was and the exception message is shown.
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
        /// Pressing Enter in ngay_nh runs P_LKE.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        /// <summary>
        /// Starts a new document with P_MOI and then refreshes with P_LKE_XN.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }


        /// <summary>
        /// Clicking a row in gr_ctu_xn makes its so_id_ctu the current document and passes it to
        /// CHUYEN_HANG. Any failure, such as no active row, is ignored.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG( b_so_id_ctu);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the grid to a table, applies bang.P_DON on column "xac_nhan", then rebinds the
        /// result through ultraDataSource1 and returns focus to the grid.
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
        /// Makes the same grid-to-table round trip as btnchon_Click, but applies bang.P_BO_HANG
        /// with column "xac_nhan" and value "X".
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
        /// After the user answers Yes, only b_so_id_ctu is sent to CPN_XN_DI_XOA_1. The grid is
        /// cleared and the form reset only if that call succeeds.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ",
               System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] lenh = { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(lenh, "CPN_XN_DI_XOA_1");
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
        /// Resets the current document. The value "0" in b_so_id_ctu is what btn_xn_Click and the
        /// delete handler send when no saved document is selected.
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
        /// Handles a click in gr_lke: clears b_enter, may unlock the tinh and kluong columns, and
        /// toggles the xac_nhan mark.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
            Cthuvien.se.se_nsd nd = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                int i = grid2.Fi_TIM_ROW(gr_lke);

                // Unlocks only for rows whose so_id is "0", the value BILL_CT writes into rows
                // built from imported data, and only for the listed units. The unlock applies to
                // the whole column, not just this row, and it is not reversed here.
                if (gr_lke.Rows[i].Cells["so_id"].Text == "0"
                    && (nd.ma_dvi == "530" || nd.ma_dvi == "531" || nd.ma_dvi == "532" ||
                   nd.ma_dvi == "350" || nd.ma_dvi== "351" || nd.ma_dvi == "360"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                string cot = gr_lke.ActiveCell.Column.Key;
                // A click on xac_nhan switches between "" and "X". Any other value in that cell is
                // left unchanged.
                if (cot == "xac_nhan")
                {
                    if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[i].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[i].Cells["xac_nhan"].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the date box refreshes the list through P_LKE_XN.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns the key of the first checked option in the fixed order below, or "" if none is
        /// checked. so_hieu_KeyDown uses the result to choose which cell to open for editing after
        /// a code is added.
        /// </summary>
        string P_COT_SUA()
        {
            string cot_sua = "";
            if (ma_kh.Checked == true)
            {
                cot_sua = "ma_kh";
            }
            else if (tinh.Checked == true)
            {
                cot_sua = "tinh";
            }
            else if (huyen.Checked == true)
            {
                cot_sua = "huyen";
            }
            else if (cod.Checked == true)
            {
                cot_sua = "cod";
            }
            else if (kluong_phat.Checked == true)
            {
                cot_sua = "kluong_phat";
            }
            else if (loai_bp_phat.Checked == true)
            {
                cot_sua = "loai_bp_phat";
            }
            else if (dv_bs.Checked == true)
            {
                cot_sua = "dv_bs";
            }
            else if (huyen.Checked == true)
            {
                cot_sua = "huyen";
            }
            else if (cuoc_phat.Checked == true)
            {
                cot_sua = "cuoc_phat";
            }
            else if (cuoc_bs.Checked == true)
            {
                cot_sua = "cuoc_bs";
            }
            else if (bill_dtac.Checked == true)
            {
                cot_sua = "bill_dtac";
            }
            else if (dchi.Checked == true)
            {
                cot_sua = "dchi";
            }
            else if (ghi_chu.Checked == true)
            {
                cot_sua = "ghi_chu";
            }
            return cot_sua;
        }

        /// <summary>
        /// On Enter with non-empty text, the code is added through BILL_CT, the box is cleared, and
        /// focus either returns to so_hieu or moves into the grid. Setting b_so_hieu_enter to "1"
        /// tells so_hieu_Leave to pull focus back once, and any other key resets it to "0".
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    // b_bstt is set by BILL_CT's import path: "K" for unit 170 and "C" otherwise.
                    // "K" keeps typing focus in so_hieu.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        // Row 0 is activated and the column returned by P_COT_SUA is put into edit
                        // mode. If no option is checked, focus returns to so_hieu instead.
                        gr_lke.Rows[0].Activate();
                        string cot_sua = P_COT_SUA();
                        if (cot_sua != "")
                        {
                            gr_lke.ActiveRow.Cells[cot_sua].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                    }

                }
                else
                {
                    // Shown when Enter is pressed with an empty box, and focus is held in so_hieu.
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
        /// Adds or locates one item. The code is upper-cased, and if it is already in the grid its
        /// cell is activated and nothing else happens. Otherwise the rows returned by
        /// CPN_SO_HIEU_CTU decide which path is taken.
        /// </summary>
        private void BILL_CT()
        {
            Cthuvien.se.se_nsd nd = Cthuvien.se.Fse_KTRA();
            string so_hieu1 = so_hieu.Text.ToUpper();
            int t = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu1);
            if (t >= 0)
            {
                gr_lke.Rows[t].Cells["so_hieu"].Activate();
                return;

            }
            DataTable dt_tr = new DataTable();
            object[] lenh_so_hieu = { so_hieu1 };
            DataTable dr1= dbsql.Fdt_LKE(lenh_so_hieu, "CPN_SO_HIEU_CTU");

            try
            {

                // When the active row's tinh text is two characters long, a fixed number format is
                // applied to cuoc_phat and cuoc_bs. With no active row, the exception is ignored.
                string tuyen_ = gr_lke.ActiveRow.Cells["tinh"].Text;
                if (tuyen_.Length == 2)
                {
                    string format = "###" + "." + "###" + "." + "###";
                    format += ".##";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                }
            }
            catch
            {

            }


            // Found: the first row's so_id, the partner, the date converted by CNG_CSO, a 0 and
            // three empty strings form the arguments for both CPN_BILL_DI_CUOC_CT and
            // CPN_BILL_DI_TIM.
            if (dr1.Rows.Count > 0)
            {
                string so_id_bke = dr1.Rows[0]["so_id"].ToString();
                object[] lenh = { so_id_bke, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "", "", "" };
                if (chk_lactuyen.Checked == false)
                {
                    //goi store tra về dt_tr
                    try
                    {
                        // If this call fails, dt_tr stays the empty table created above, so the
                        // Rows.Count test treats the item as having no priced row.
                        dt_tr = dbsql.Fdt_LKE( lenh, "CPN_BILL_DI_CUOC_CT");
                    }
                    catch (Exception)
                    {
                    }
                    if (dt_tr.Rows.Count > 0)
                    {
                        // When cod is neither blank nor "0", cuoc_bs is replaced with the result
                        // of P_HOI_CUOC_COD, which takes the cod amount and the row's tinh and
                        // huyen.
                        if (dt_tr.Rows[0]["cod"].ToString().Trim()!=""& dt_tr.Rows[0]["cod"].ToString().Trim() != "0")
                        {
                            int soco = int.Parse(dt_tr.Rows[0]["cod"].ToString().Trim());
                            string cuoc_tinh = dt_tr.Rows[0]["tinh"].ToString().Trim();
                            string cuoc_huyen = dt_tr.Rows[0]["huyen"].ToString().Trim();
                            //phi cod
                            int cod = P_HOI_CUOC_COD(soco, cuoc_tinh, cuoc_huyen);
                            dt_tr.Rows[0]["cuoc_bs"] = cod.ToString();

                        }
                        // VAT is added only when chk_vat is checked and the vat text is exactly
                        // "0.0000". For VND, a tong of 123456 gives vat Round(12345.6) = 12346 and
                        // a new tong of 135802. Other currencies are not rounded, so 100.5 gives
                        // about 10.05 and 110.55, and the grid columns get the two-decimal format.
                        if (chk_vat.Checked)
                        {
                            if (dt_tr.Rows[0]["vat"].ToString().Trim()== "0.0000")
                            {
                                if (dt_tr.Rows[0]["ma_nt"].ToString() == "VND")
                                {
                                    dt_tr.Rows[0]["vat"] = Math.Round(double.Parse(dt_tr.Rows[0]["tong"].ToString()) * 0.1, 0);
                                    dt_tr.Rows[0]["tong"] = Math.Round(double.Parse(dt_tr.Rows[0]["tong"].ToString()), 0) + double.Parse(dt_tr.Rows[0]["vat"].ToString());

                                }
                                else
                                {
                                    dt_tr.Rows[0]["vat"] = double.Parse(dt_tr.Rows[0]["tong"].ToString()) * 0.1;
                                    dt_tr.Rows[0]["tong"] = double.Parse(dt_tr.Rows[0]["tong"].ToString()) + double.Parse(dt_tr.Rows[0]["vat"].ToString());
                                    string format = "###" + "." + "###" + "." + "###";
                                    format += ".##";
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = format;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                                }
                            }
                        }
                        // The priced row, the data source and the grid are passed to
                        // bang.bang_ultra, and the grid is then rebound to ultraDataSource1.
                        bang.bang_ultra(ref ultraDataSource1, dt_tr, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                    else
                    {
                        // No priced row was returned. b_loi_excel is set to "1", and
                        // CPN_BILL_DI_TIM is used to report the document name, date and partner
                        // the code was already processed under. If that lookup fails or returns no
                        // rows, only the code is shown.
                        b_loi_excel = "1";
                        try
                        {
                            dt_tr = dbsql.Fdt_LKE(lenh, "CPN_BILL_DI_TIM");
                            string tenctu_tim = dt_tr.Rows[0]["ten_ctu"].ToString();
                            string ngayht_tim = chuyen.CSO_CNG(dt_tr.Rows[0]["ngay_ht"].ToString());
                            string dtac_tim= dt_tr.Rows[0]["ma_dtac"].ToString();
                            MessageBox.Show("Loi: Bill " + so_hieu1 + " đã khai thác: Ctừ-" + tenctu_tim + " Ngày-" + ngayht_tim+ " đi-"+dtac_tim);
                        }
                        catch
                        {
                            MessageBox.Show("Loi: Bill " + so_hieu1);
                        }
                    }
                }
                else
                {
                    // In chk_lactuyen mode no row is added. The found record's so_id_ctu becomes
                    // the current document, ngay_ht is set from its date, the list is refreshed
                    // and CHUYEN_HANG loads it. The row holding the code is then activated, which
                    // works because the caller clears so_hieu only after this method returns.
                    dt_tr = dbsql.Fdt_LKE(lenh, "CPN_BILL_DI_TIM");
                    if (dt_tr.Rows.Count > 0)
                    {
                        b_so_id_ctu = dt_tr.Rows[0]["so_id_ctu"].ToString();
                        string ngay_ht_tim = dt_tr.Rows[0]["ngay_ht"].ToString();
                        ngay_ht.Text = chuyen.CSO_CNG(ngay_ht_tim);
                        P_LKE_XN();
                        CHUYEN_HANG(b_so_id_ctu);

                        int x_tim = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        if (x_tim >= 0)
                            gr_lke.Rows[x_tim].Activate();
                    }
                }
            }
                
            else
            {
                // The code was not found by CPN_SO_HIEU_CTU. Only the listed unit codes may build
                // the row locally from b_dt_excel, and all other units get the "does not exist"
                // message.
                if (nd.ma_dvi == "530" || nd.ma_dvi == "531" || nd.ma_dvi == "532" ||
                   nd.ma_dvi == "570" || nd.ma_dvi == "571" || nd.ma_dvi== "740" || nd.ma_dvi == "743" || nd.ma_dvi == "741" ||
                   nd.ma_dvi == "730" || nd.ma_dvi == "731" || nd.ma_dvi == "170" || nd.ma_dvi == "171" 
                   || nd.ma_dvi == "172" || nd.ma_dvi == "260" 
                   || nd.ma_dvi == "350" || nd.ma_dvi == "351" 
                   || nd.ma_dvi == "360" || nd.ma_dvi == "420" || nd.ma_dvi == "440" || nd.ma_dvi == "460" || nd.ma_dvi == "400"
                   || nd.ma_dvi == "401" || nd.ma_dvi == "402" || nd.ma_dvi == "310" || nd.ma_dvi == "330"
                   || nd.ma_dvi == "280" || nd.ma_dvi == "150" || nd.ma_dvi == "340" || nd.ma_dvi == "460" || nd.ma_dvi == "220"
                   || nd.ma_dvi == "660" || nd.ma_dvi == "200" || nd.ma_dvi == "210" || nd.ma_dvi == "900" || nd.ma_dvi == "910"
                   || nd.ma_dvi == "920" || nd.ma_dvi == "890" || nd.ma_dvi == "610" || nd.ma_dvi == "510" || nd.ma_dvi == "350" || nd.ma_dvi == "351"
                   || nd.ma_dvi == "190" || nd.ma_dvi == "930" || nd.ma_dvi == "130" || nd.ma_dvi == "950" || nd.ma_dvi == "490" ||
                   nd.ma_dvi == "640" || nd.ma_dvi == "641" || nd.ma_dvi == "642" || nd.ma_dvi == "650"
                   || nd.ma_dvi == "520" || nd.ma_dvi == "160" || nd.ma_dvi == "170" || nd.ma_dvi == "120")
              { 
                    if (ma_dtac.Value == null)
                {
                    MessageBox.Show("loi:Chọn đối tác:loi");
                    return;
                }
            
                // The fixed set of columns is added before the single row, and every assignment
                // below writes to these names.
                bang.P_THEM_COL(ref dt_tr, new string[] {
                    "stt","ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp","ma_kh", "ten_kh","kluong",
                    "tinh", "huyen","vung_sau","cod","kluong_phat","xac_nhan","loai_bp_phat","dv_bs","ma_nt",
                    "cuoc_phat","cuoc_bs","ppnl","vat","tong","bill_dtac","dchi","ghi_chu" });

                dt_tr.Rows.Add();
                    //gan du lieu tu bill import  vao
                    int t_loi = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                    dt_tr.Rows[0]["ma_dvi"] = nd.ma_dvi;
                    // so_id "0" marks a row built locally, and gr_lke_ClickCell checks for it
                    // before unlocking columns.
                    dt_tr.Rows[0]["so_id"] = "0";
                    dt_tr.Rows[0]["ngay_ht"] = ngay_ht.Text;
                    dt_tr.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                    try
                    {
                        // Each field is copied in its own try so that a column missing from the
                        // import does not stop the rest. The mapping is not one-to-one: kluong_qd
                        // goes to kluong_phat, loai_bp fills both loai_bp columns, and dv fills
                        // both dv_bs and vung_sau.
                        dt_tr.Rows[0]["kluong"] = b_dt_excel.Rows[t_loi]["kluong"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_tr.Rows[0]["kluong_phat"] = b_dt_excel.Rows[t_loi]["kluong_qd"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_tr.Rows[0]["huyen"] = b_dt_excel.Rows[t_loi]["huyen"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_tr.Rows[0]["cod"] = b_dt_excel.Rows[t_loi]["cod"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_tr.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[t_loi]["loai_bp"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_tr.Rows[0]["loai_bp"] = b_dt_excel.Rows[t_loi]["loai_bp"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_tr.Rows[0]["ma_kh"] = b_dt_excel.Rows[t_loi]["ma_kh"];
                    }
                    catch
                    {

                    }

                    try
                    {
                        dt_tr.Rows[0]["tinh"] = b_dt_excel.Rows[t_loi]["tinh"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_tr.Rows[0]["dv_bs"] = b_dt_excel.Rows[t_loi]["dv"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_tr.Rows[0]["vung_sau"] = b_dt_excel.Rows[t_loi]["dv"];
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_tr.Rows[0]["bill_dtac"] = b_dt_excel.Rows[t_loi]["bill_dtac"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt_tr.Rows[0]["dchi"] = b_dt_excel.Rows[t_loi]["dchi"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt_tr.Rows[0]["ghi_chu"] = b_dt_excel.Rows[t_loi]["ghi_chu"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Imported rows start already marked "X" in xac_nhan.
                        dt_tr.Rows[0]["xac_nhan"] = "X";
                    }
                    catch
                    {
                    }
                    //neu la dntn thi lay den tinh, huyen nguoi phat
                    if (nd.ma_dvi == "640")
                    {
                        // For unit 640, tinh is overwritten with the first grid row's tinh, read
                        // before the new row is bound.
                        try
                        {
                            dt_tr.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                        }
                        catch
                        {

                        }
                    }

                    // Changes are accepted before the table is handed to bang.bang_ultra.
                    dt_tr.AcceptChanges();

                bang.bang_ultra(ref ultraDataSource1, dt_tr, gr_lke);
                gr_lke.DataSource = ultraDataSource1;
                //tim vi tri cot de focusf  so_hieu
                int vt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                // Starting at column index 5, the first editable column is found in the new row's
                // position vt. That cell is opened for editing, b_bstt is set, and the loop stops.
                // If no column is editable, b_bstt keeps its previous value.
                for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {

                        string cot = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                        gr_lke.Rows[vt].Cells[cot].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                            if (nd.ma_dvi == "170")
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
        /// After an Enter in so_hieu, focus is forced back once and the flag is cleared, so the
        /// next leave goes through normally.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        /// <summary>
        /// An empty list name is filled with the selected partner's "ten" text in upper case. If no
        /// partner row is selected, the failure is ignored.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch
                {
                }
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            P_IN("E");

        }
        /// <summary>
        /// Chooses the export for the current document's so_id_ctu text. Some units call
        /// bd3_doitac_2 with 2, units 740/741/743 choose by dr_mau (index 0 calls bd3_doitac_2),
        /// and the rest call bd3_doitac with 1.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            Cthuvien.se.se_nsd nd = Cthuvien.se.Fse_KTRA();
            if ( nd.ma_dvi == "530" || nd.ma_dvi == "531" || nd.ma_dvi == "532" 
                || nd.ma_dvi == "180" || nd.ma_dvi == "181" || nd.ma_dvi == "182" || nd.ma_dvi == "183"
                || nd.ma_dvi == "184" || nd.ma_dvi == "260" || nd.ma_dvi == "430")
            {
                bd3_doitac_2("E", 2, so_id_ctu.Text);
            }
            else if (nd.ma_dvi == "740" || nd.ma_dvi == "741" || nd.ma_dvi == "743")
            {
                if (dr_mau.SelectedIndex == 0)
                {
                    bd3_doitac_2("E", 2, so_id_ctu.Text);
                }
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
