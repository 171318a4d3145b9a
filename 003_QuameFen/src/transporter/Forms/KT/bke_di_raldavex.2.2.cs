/*
 * Partial form class for a document of bills shown in the gr_lke grid. The user picks a partner
 * (ma_dtac) and a date, then types bill numbers into so_hieu; each Enter runs BILL_CT, which looks
 * the bill up, fills its fields from lookup results and from the b_dt_excel table, and adds it to
 * the grid. Form fields carry state between handlers: b_so_id_ctu holds the current document id
 * ("0" after P_MOI), b_bstt decides where focus goes after a scan, and b_so_hieu_enter lets
 * so_hieu_Leave pull focus back. Other handlers reset the form, reload document lists, mark or
 * drop bills through the xac_nhan column, delete the whole document, or export.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Documents.Excel;
using System.Security.Cryptography;

namespace transporter.Forms.KT
{
    public partial class bke_di_raldavex : Cthuvien.fnhap
    {
        /// <summary>
        /// Maps the selected partner code to a value for ma_tinh by checking prefixes in order:
        /// four-character prefixes first, then "HDG30", then exact seven-character codes, and
        /// otherwise the first three characters. For example, "HNI0012" has seven characters but
        /// matches neither seven-character code, so it returns ""; "DNG01" returns "DNG". Any
        /// exception, such as Substring on a value shorter than the length being checked or a null
        /// Value, is swallowed and "" is returned.
        /// </summary>
        string P_HOI_MA_TINH()
        {
            string ma_tinh = "";
            try
            {
                // The prefix is read as a four-character substring, so a value shorter than four
                // characters throws here and the method returns "".
                if (ma_dtac.Value.ToString().Substring(0, 4) == "PNHY")
                {
                    ma_tinh = "PNI";
                }
                else if (ma_dtac.Value.ToString().Substring(0, 4) == "TXHY")
                {
                    ma_tinh = "HY2";
                }
                else if (ma_dtac.Value.ToString().Substring(0, 4) == "HPMR")
                {
                    ma_tinh = "HP2";
                }
                else if (ma_dtac.Value.ToString().Substring(0, 5) == "HDG30")
                {
                    ma_tinh = "HAG";

                }
                else if (ma_dtac.Value.ToString().Length== 7)
                {
                    if (ma_dtac.Value.ToString().Substring(0, 7) == "BNHMR99")
                    {
                        ma_tinh = "BNH2";
                    }
                    if (ma_dtac.Value.ToString().Substring(0, 7) == "BNHTP99")
                    {
                        ma_tinh = "BNH";

                    }
                }

                else
                {
                    // Default case: the first three characters of the partner code, for example
                    // "HPG12" gives "HPG".
                    ma_tinh = ma_dtac.Value.ToString().Substring(0, 3);

                }
            }
            catch { }
            return ma_tinh;
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {

            // Only Enter triggers the P_LKE listing; every other key is ignored.
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // P_MOI clears the current document first, so P_LKE_XN then reloads the document list
            // with b_so_id_ctu already reset to "0".
            P_MOI();
            P_LKE_XN();
        }
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // The clicked row's so_id_ctu becomes the form's current document id, which the
                // delete button and later saves read. Errors, such as no active row, are swallowed
                // and leave the previous id in place.
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception) { }
        }
        private void btnchon_Click(object sender, EventArgs e)
        {
            // Runs only after a Yes on the prompt. The grid rows are turned back into a DataTable,
            // filtered by bang.P_DON on the xac_nhan column, and rebound through ultraDataSource1.
            if (MessageBox.Show("Lưu ý: Cắt các bill không chọn trong chứng từ", "Cắt bill", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            DataTable dtx = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dtx, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dtx);

            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            // Same round trip as btnchon_Click, but bang.P_BO_HANG is given the marker "X" on
            // xac_nhan, so it works on the rows marked "X" rather than on the unmarked ones.
            if (MessageBox.Show("Lưu ý: Cắt các bill được chọn trong chứng từ", "Cắt bill", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            DataTable dtx = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dtx, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dtx);

            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();

           
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Needs a Yes before deleting. The call passes only b_so_id_ctu, so whichever document
            // id is current at that moment is the one sent, including "0" if no document was
            // loaded.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            object[] pas = new object[] { b_so_id_ctu};
            try
            {
                dbsql.P_GOIHAM(pas, "CPN_XN_DI_XOA_1");

                // After the call returns without an exception, the grid is emptied, the document
                // list is refreshed, and P_MOI then resets b_so_id_ctu. P_LKE_XN runs before that
                // reset, so it still sees the old id.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;

                btn_moi.Focus();
                P_LKE_XN();
                P_MOI();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: "+ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Resets the form to a new, unsaved document: the id becomes "0", the id and name fields
        /// are cleared, CT_MOI runs, the grid is emptied, and focus moves to the partner selector
        /// for the next entry.
        /// </summary>
        void P_MOI()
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
        /// b_enter is cleared on every click, before any other check.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
            se.se_nsd sse = se.Fse_KTRA();
            if (gr_lke.ActiveCell == null) return;

            // kt is the grid row that both the editability rule and the xac_nhan toggle act on.
            int kt = grid2.Fi_TIM_ROW(gr_lke);
            // Unsaved rows (so_id "0") make tinh and kluong editable, but only for the six unit
            // codes listed. The non-short-circuit & and | operators evaluate every comparison. The
            // change applies to the whole column and is not reverted on later clicks.
            if (gr_lke.Rows[kt].Cells["so_id"].Text == "0"
                & (sse.ma_dvi == "530" | sse.ma_dvi == "531" | sse.ma_dvi == "532"
                    | sse.ma_dvi == "350" | sse.ma_dvi == "351" | sse.ma_dvi == "360")
                    
                    )
            {                
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
            }
            string xac_nha = gr_lke.ActiveCell.Column.Key;
            
            // Clicking the xac_nhan column toggles it between "" and "X". Any other value is left
            // unchanged.
            if (xac_nha == "xac_nhan")
            {
                if (gr_lke.Rows[kt].Cells["xac_nhan"].Value.ToString() == "")
                {
                    gr_lke.Rows[kt].Cells["xac_nhan"].Value = "X";
                }
                else if (gr_lke.Rows[kt].Cells["xac_nhan"].Value.ToString() == "X")
                {
                    gr_lke.Rows[kt].Cells["xac_nhan"].Value = "";
                }
            }
        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the key of the grid column to edit after a scan, taken from the first checked
        /// option in this fixed order. For example, with both cod and dchi checked, the result is
        /// "cod". It returns "" when none is checked, and so_hieu_KeyDown then keeps focus on
        /// so_hieu.
        /// </summary>
        string P_COT_SUA()
        {
            string cot = "";
            if (ma_kh.Checked)
            { cot="ma_kh";}
            else if (tinh.Checked)
            { cot="tinh"; }
            else if (huyen.Checked)
            { cot="huyen"; }
            else if (cod.Checked)
            { cot="cod"; }
            else if (kluong_phat.Checked)
            { cot="kluong_phat"; }
            else if (loai_bp_phat.Checked)
            { cot="loai_bp_phat"; }
            else if (dv_bs.Checked)
            { cot="dv_bs";}
            else if (cuoc_phat.Checked)
            { cot="cuoc_phat"; }
            else if (cuoc_bs.Checked)
            { cot="cuoc_bs"; }
            else if (bill_dtac.Checked)
            { cot="bill_dtac"; }
            else if (dchi.Checked)
            { cot="dchi"; }
            else if (ghi_chu.Checked)
            { cot="ghi_chu"; }
            return cot;
        }
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A blank so_hieu on Enter shows the error and keeps focus there. b_so_hieu_enter
                // is still set so that so_hieu_Leave pulls focus back.
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    // BILL_CT sets b_bstt: "K" keeps the operator scanning in so_hieu, and "C"
                    // moves to row 0 and into the column chosen by P_COT_SUA in edit mode. If
                    // BILL_CT returns early, b_bstt keeps its previous value.
                    if(b_bstt=="K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        gr_lke.Rows[0].Activate();
                        string ccot=P_COT_SUA();
                        if (ccot !="")
                        {
                            gr_lke.ActiveRow.Cells[ccot].Activate();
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
                // Any key other than Enter clears the flag, so leaving so_hieu after ordinary
                // typing does not force focus back.
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Adds one bill to the grid. A bill already in the grid is only activated. A bill found by
        /// CPN_SO_HIEU_CTU is either priced through CPN_BILL_DI_CUOC_CT or, with chk_lactuyen
        /// checked, has its existing document loaded instead. A bill not found is built by hand for
        /// the listed unit codes and rejected for all others. Missing fields are filled from
        /// b_dt_excel, matched on the upper-cased bill number.
        /// </summary>
        void BILL_CT()
        {
            se.se_nsd sse = se.Fse_KTRA();
            String so_hieu_ = so_hieu.Text.ToUpper();

            // Duplicate guard: if the bill number is already in the grid, its cell is activated
            // and nothing is added or looked up.
            int xt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_);
            
            if (xt >= 0)
            {
                gr_lke.Rows[xt].Cells["so_hieu"].Activate();
                return;
            }
            DataTable dt_cuoc = new DataTable();

            object[] pas = new object[] { so_hieu_ };

            DataTable dt_tim = dbsql.Fdt_LKE(pas, "CPN_SO_HIEU_CTU");
            try
            {
                // When the active row's tinh text has two characters, the money columns switch to
                // a two-decimal format. No active row throws, and the catch leaves the formats
                // unchanged.
                string s_do = gr_lke.ActiveRow.Cells["tinh"].Text;
                if (s_do.Length == 2)
                {
                    string so_chu_so = "###.###.###";
                    so_chu_so = so_chu_so + ".##";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = so_chu_so;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = so_chu_so;
                }
            }
            catch { }

            if (dt_tim.Rows.Count > 0)
            {
                String so_id_ctu_ = dt_tim.Rows[0]["so_id"].ToString();

                // Parameters are the found document id, the partner value, the date converted by
                // chuyen.CNG_CSO, a 0, and three empty strings. Both CPN_BILL_DI_CUOC_CT and
                // CPN_BILL_DI_TIM get this same array.
                object[] pam = new object[] { so_id_ctu_, ma_dtac.Value,chuyen.CNG_CSO( ngay_ht.Text),0,"","","" };

                if (!chk_lactuyen.Checked)
                {
                    try
                    {
                        // A failing lookup leaves dt_cuoc as the empty table created above, so the
                        // code takes the "already handled" error branch below.
                        dt_cuoc = dbsql.Fdt_LKE(pam, "CPN_BILL_DI_CUOC_CT");
                    }
                    catch (Exception) { }

                    if (dt_cuoc.Rows.Count > 0)
                    {
                        // A non-empty, non-zero cod replaces cuoc_bs with the amount from
                        // P_HOI_CUOC_COD for that cod, tinh and huyen.
                        if (dt_cuoc.Rows[0]["cod"].ToString().Trim() != "" & dt_cuoc.Rows[0]["cod"].ToString().Trim() != "0")///Tính COD
                        {
                            int cod = int.Parse(dt_cuoc.Rows[0]["cod"].ToString().Trim());
                            string tinh = dt_cuoc.Rows[0]["tinh"].ToString().Trim();
                            string huyen = dt_cuoc.Rows[0]["huyen"].ToString().Trim();
                            int so_tien = P_HOI_CUOC_COD(cod, tinh, huyen);
                            dt_cuoc.Rows[0]["cuoc_bs"] = so_tien.ToString();
                        }

                        if (chk_vat.Checked)
                        {
                            // VAT is added only when the option is checked and the stored vat text
                            // is exactly "0.0000". VND rounds to whole units: tong 123456 gives
                            // vat Math.Round(12345.6) = 12346 and tong 123456 + 12346 = 135802.
                            // Other currencies keep the decimals, so tong 12.5 gives vat 1.25 and
                            // tong 13.75, and the money columns switch to two decimals.
                            if (dt_cuoc.Rows[0]["vat"].ToString().Trim() == "0.0000")
                            {
                                if (dt_cuoc.Rows[0]["ma_nt"].ToString() == "VND")
                                {
                                    dt_cuoc.Rows[0]["vat"] = Math.Round(double.Parse(dt_cuoc.Rows[0]["tong"].ToString())*0.1, 0);
                                    dt_cuoc.Rows[0]["tong"] = Math.Round(double.Parse(dt_cuoc.Rows[0]["tong"].ToString()), 0)+double.Parse(dt_cuoc.Rows[0]["vat"].ToString());
                                }
                                else
                                {
                                    dt_cuoc.Rows[0]["vat"] = double.Parse(dt_cuoc.Rows[0]["tong"].ToString())*0.1;
                                    dt_cuoc.Rows[0]["tong"] = double.Parse(dt_cuoc.Rows[0]["tong"].ToString())+double.Parse(dt_cuoc.Rows[0]["vat"].ToString());

                                    string so_chu_so1 = "###.###.###";
                                    so_chu_so1 = so_chu_so1 + ".##";
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = so_chu_so1;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = so_chu_so1;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = so_chu_so1;
                                }
                            }
                        }

                        // tinh is overwritten from the partner code with the same prefix rules as
                        // P_HOI_MA_TINH, except that there is no seven-character case here.
                        // "BNHMR99" therefore falls to the default and gives "BNH". The rule is
                        // inlined, so changes must be made in both places.
                        if (ma_dtac.Value.ToString().Substring(0, 4) == "PNHY")
                        {
                            dt_cuoc.Rows[0]["tinh"] = "PNI";
                        }
                        else if (ma_dtac.Value.ToString().Substring(0, 4) == "TXHY")
                        {
                            dt_cuoc.Rows[0]["tinh"] = "HY2";
                        }
                        else if (ma_dtac.Value.ToString().Substring(0, 4) == "HPMR")
                        {
                            dt_cuoc.Rows[0]["tinh"] = "HP2";
                        }
                        else if (ma_dtac.Value.ToString().Substring(0, 5) == "HDG30")
                        {
                            dt_cuoc.Rows[0]["tinh"] = "HAG";
                        }
                        else
                        {
                            dt_cuoc.Rows[0]["tinh"] = ma_dtac.Value.ToString().Substring(0, 3);
                        }
                        //-------Tim trong bang tam
                        int rowTam = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                        // Each block below keeps the looked-up value unless it is "" or "0" and
                        // otherwise takes the b_dt_excel value from rowTam. If rowTam does not
                        // index a row, the indexer throws and the catch keeps the current value.
                        try
                        {
                            // An empty or zero kluong is first filled, together with kluong_phat
                            // and ma_kh, from the grid's first row. With an empty grid this throws
                            // and is skipped.
                            if (dt_cuoc.Rows[0]["kluong"].ToString() != "0" & dt_cuoc.Rows[0]["kluong"].ToString() != ""
                                ) { }
                            else
                            {
                                dt_cuoc.Rows[0]["kluong"] = gr_lke.Rows[0].Cells["kluong_phat"].Value.ToString();
                                dt_cuoc.Rows[0]["kluong_phat"] = gr_lke.Rows[0].Cells["kluong_phat"].Value.ToString();
                                dt_cuoc.Rows[0]["ma_kh"] = gr_lke.Rows[0].Cells["ma_kh"].Value.ToString();
                            }
                        }
                        catch { }

                        try { if (dt_cuoc.Rows[0]["kluong_phat"].ToString() != "0" & dt_cuoc.Rows[0]["kluong_phat"].ToString() != "") { } else dt_cuoc.Rows[0]["kluong_phat"] = b_dt_excel.Rows[rowTam]["kluong_qd"]; }
                        catch { }

                        try { if (dt_cuoc.Rows[0]["huyen"].ToString() != "0" & dt_cuoc.Rows[0]["huyen"].ToString() != "") { } else dt_cuoc.Rows[0]["huyen"] = b_dt_excel.Rows[rowTam]["huyen"]; }
                        catch { }

                        try { if (dt_cuoc.Rows[0]["cod"].ToString() != "0" & dt_cuoc.Rows[0]["cod"].ToString() != "") { } else dt_cuoc.Rows[0]["cod"] = b_dt_excel.Rows[rowTam]["cod"]; }
                        catch { }

                        try { if (dt_cuoc.Rows[0]["loai_bp_phat"].ToString() != "0" & dt_cuoc.Rows[0]["loai_bp_phat"].ToString() != "") { } else dt_cuoc.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[rowTam]["loai_bp"]; }
                        catch { }

                        try { if (dt_cuoc.Rows[0]["loai_bp"].ToString() != "0" & dt_cuoc.Rows[0]["loai_bp"].ToString() != "") { } else dt_cuoc.Rows[0]["loai_bp"] = b_dt_excel.Rows[rowTam]["loai_bp"]; }
                        catch { }

                        try { if (dt_cuoc.Rows[0]["ma_kh"].ToString() != "0" & dt_cuoc.Rows[0]["ma_kh"].ToString() != "") { } else dt_cuoc.Rows[0]["ma_kh"] = b_dt_excel.Rows[rowTam]["ma_kh"]; }
                        catch { }

                        try { if (dt_cuoc.Rows[0]["tinh"].ToString() != "0" & dt_cuoc.Rows[0]["tinh"].ToString() != "") { } else dt_cuoc.Rows[0]["tinh"] = b_dt_excel.Rows[rowTam]["tinh"]; }
                        catch { }

                        try { if (dt_cuoc.Rows[0]["dv_bs"].ToString() != "0" & dt_cuoc.Rows[0]["dv_bs"].ToString() != "") { } else dt_cuoc.Rows[0]["dv_bs"] = b_dt_excel.Rows[rowTam]["dv"]; }
                        catch { }
                        // Unlike the fields around it, vung_sau is always overwritten with the
                        // temp table's dv value whenever a matching row exists.
                        try { dt_cuoc.Rows[0]["vung_sau"] = b_dt_excel.Rows[rowTam]["dv"]; }
                        catch { }
                        try { if (dt_cuoc.Rows[0]["bill_dtac"].ToString() != "0" & dt_cuoc.Rows[0]["bill_dtac"].ToString() != "") { } else dt_cuoc.Rows[0]["bill_dtac"] = b_dt_excel.Rows[rowTam]["bill_dtac"]; }
                        catch { }
                        try { if (dt_cuoc.Rows[0]["dchi"].ToString() != "0" & dt_cuoc.Rows[0]["dchi"].ToString() != "") { } else dt_cuoc.Rows[0]["dchi"] = b_dt_excel.Rows[rowTam]["dchi"]; }
                        catch { }
                        try { if (dt_cuoc.Rows[0]["ghi_chu"].ToString() != "0" & dt_cuoc.Rows[0]["ghi_chu"].ToString() != "") { } else dt_cuoc.Rows[0]["ghi_chu"] = b_dt_excel.Rows[rowTam]["ghi_chu"]; }
                        catch { }
                        // New bills always arrive marked "X" in xac_nhan, so the keep and drop
                        // buttons treat them as selected.
                        try { dt_cuoc.Rows[0]["xac_nhan"] = "X"; }
                        catch { }

                        int so_bill = gr_lke.Rows.Count;
                        // The first bill of an empty grid always gets kluong and kluong_phat of
                        // "0", even after the fallbacks above filled them.
                        if (so_bill > 0)
                        {
                        }
                        else
                        {
                            dt_cuoc.Rows[0]["kluong"] = "0";
                            dt_cuoc.Rows[0]["kluong_phat"] = "0";
                        }

                        bang.bang_ultra(ref ultraDataSource1, dt_cuoc, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;

                        int r2 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        // Starting at column index 5, the loop finds the first editable column,
                        // activates that cell in the new bill's row, enters edit mode, and sets
                        // b_bstt ("K" for unit 170, otherwise "C"). If no column is editable, no
                        // cell is activated and b_bstt stays unchanged.
                        for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                            {
                                String kc = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                                gr_lke.Rows[r2].Cells[kc].Activate();

                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                if (sse.ma_dvi == "170")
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
                        // An empty pricing result is treated as a bill already used elsewhere. The
                        // CPN_BILL_DI_TIM row supplies the document name, date and partner for the
                        // message; if that lookup fails or returns no row, only the bill number is
                        // shown.
                        b_loi_excel = "1";
                        try
                        {
                            dt_cuoc = dbsql.Fdt_LKE(pam, "CPN_BILL_DI_TIM");
                            string cu_do = dt_cuoc.Rows[0]["ten_ctu"].ToString();
                            string ngay_hthu = chuyen.CSO_CNG(dt_cuoc.Rows[0]["ngay_ht"].ToString());
                            string dt_di = dt_cuoc.Rows[0]["ma_dtac"].ToString();
                            MessageBox.Show("Loi: Bill " + so_hieu_ + " đã khai thác: Ctừ-" + cu_do + " Ngày-" + ngay_hthu + " đi-" + dt_di);
                        }
                        catch {
                            MessageBox.Show("Loi: Bill " + so_hieu_); 
                        }
                    }
                }
                else
                {
                    // With chk_lactuyen checked, the bill's existing document is loaded instead of
                    // the bill being added. Its id and date replace the form's values, the lists
                    // reload, and the bill's row is activated if it is present.
                    dt_cuoc = dbsql.Fdt_LKE(pam, "CPN_BILL_DI_TIM");
                    if (dt_cuoc.Rows.Count > 0)
                    {
                    b_so_id_ctu = dt_cuoc.Rows[0]["so_id_ctu"].ToString();
                    string ngay = dt_cuoc.Rows[0]["ngay_ht"].ToString();
                    ngay_ht.Text = chuyen.CSO_CNG(ngay);
                    P_LKE_XN();
                    CHUYEN_HANG(b_so_id_ctu);
                        int strd = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        if (strd >= 0) gr_lke.Rows[strd].Activate();

                    }

                }   
            }
            else
            {
                //--- bill ngoai
               
                if (sse.ma_dvi=="530"|
                    sse.ma_dvi == "531" |sse.ma_dvi == "532"
                    |sse.ma_dvi == "570" |sse.ma_dvi == "571" |sse.ma_dvi == "740" |sse.ma_dvi == "743" |sse.ma_dvi == "741" |sse.ma_dvi == "730" |sse.ma_dvi == "731"|
                    sse.ma_dvi == "170" | sse.ma_dvi == "171" | sse.ma_dvi == "172" | sse.ma_dvi == "260" | sse.ma_dvi == "350" | sse.ma_dvi == "351" | sse.ma_dvi == "360" |
                    sse.ma_dvi == "420" | sse.ma_dvi == "440" | sse.ma_dvi == "460" | sse.ma_dvi == "400" | sse.ma_dvi == "401" | sse.ma_dvi == "402" | sse.ma_dvi == "310" | sse.ma_dvi == "330" | sse.ma_dvi == "280" | sse.ma_dvi == "150" | sse.ma_dvi == "340" |
                    sse.ma_dvi == "460" | sse.ma_dvi == "220" | sse.ma_dvi == "660" | sse.ma_dvi == "200" | sse.ma_dvi == "210" |
                    sse.ma_dvi=="900" | sse.ma_dvi == "910"| sse.ma_dvi == "920" |sse.ma_dvi=="890" |
                    sse.ma_dvi == "610"|sse.ma_dvi=="510" |sse.ma_dvi=="350" | sse.ma_dvi=="351"
                    )
                {
                    // Only the listed unit codes may add a bill that CPN_SO_HIEU_CTU did not find.
                    // A null partner stops the method before any row is built, because the prefix
                    // rules below need it.
                    if (ma_dtac.Value == null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        return;
                    }
                    // dt_cuoc starts with no columns, so it gets the full grid column set here
                    // before one blank row is added and filled field by field.
                    bang.P_THEM_COL(ref dt_cuoc, new string[] { "stt","ma_dvi","so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat", 
                        "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu" });
                    dt_cuoc.Rows.Add();

                    int row_tam = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                    int dem_bill = gr_lke.Rows.Count;
                    dt_cuoc.Rows[0]["ma_dvi"] = sse.ma_dvi;
                    dt_cuoc.Rows[0]["so_id"] = "0";
                    dt_cuoc.Rows[0]["ngay_ht"] = ngay_ht.Text;
                    dt_cuoc.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                    dt_cuoc.Rows[0]["loai_bp"] = "1";
                    dt_cuoc.Rows[0]["ma_nt"] = "VND";
                    dt_cuoc.Rows[0]["huyen"] = "0";
                    dt_cuoc.Rows[0]["cod"] = "0";
                    // Weight and ma_kh are first copied from the grid's first row when the grid
                    // has rows. The temp-table values below overwrite them when a row matches.
                    if (dem_bill > 0)
                    {
                        dt_cuoc.Rows[0]["kluong"] = gr_lke.Rows[0].Cells["kluong_phat"].Value.ToString();
                        dt_cuoc.Rows[0]["kluong_phat"] = gr_lke.Rows[0].Cells["kluong_phat"].Value.ToString();
                        dt_cuoc.Rows[0]["ma_kh"] = gr_lke.Rows[0].Cells["ma_kh"].Value.ToString();
                    }
                    else
                    {
                        dt_cuoc.Rows[0]["kluong"] = "0";
                        dt_cuoc.Rows[0]["kluong_phat"] = "0";
                    }
                    // Same inlined partner-prefix rule as in the found-bill branch. A null Value
                    // has already returned, but a code shorter than four characters throws here
                    // and is not caught.
                    if (ma_dtac.Value.ToString().Substring(0, 4) == "PNHY")
                    {
                        dt_cuoc.Rows[0]["tinh"] = "PNI";
                    }
                    else if (ma_dtac.Value.ToString().Substring(0, 4) == "TXHY")
                    {
                        dt_cuoc.Rows[0]["tinh"] = "HY2";
                    }
                    else if (ma_dtac.Value.ToString().Substring(0, 4) == "HPMR")
                    {
                        dt_cuoc.Rows[0]["tinh"] = "HP2";
                    }
                    else if (ma_dtac.Value.ToString().Substring(0, 5) == "HDG30")
                    {
                        dt_cuoc.Rows[0]["tinh"] = "HAG";
                    }
                    else 
                    {
                        dt_cuoc.Rows[0]["tinh"] =ma_dtac.Value.ToString().Substring(0, 3);
                    }
                    // Unlike the found-bill branch, these assignments overwrite unconditionally
                    // whenever row_tam indexes a row. When it does not, each catch keeps the
                    // defaults set above.
                    try { dt_cuoc.Rows[0]["kluong"] = b_dt_excel.Rows[row_tam]["kluong"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["kluong_phat"] = b_dt_excel.Rows[row_tam]["kluong_qd"]; }
                    catch { }
                    try { dt_cuoc.Rows[0]["huyen"] = b_dt_excel.Rows[row_tam]["huyen"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["cod"] = b_dt_excel.Rows[row_tam]["cod"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[row_tam]["loai_bp"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["loai_bp"] = b_dt_excel.Rows[row_tam]["loai_bp"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["ma_kh"] = b_dt_excel.Rows[row_tam]["ma_kh"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["tinh"] = b_dt_excel.Rows[row_tam]["tinh"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["dv_bs"] = b_dt_excel.Rows[row_tam]["dv"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["vung_sau"] = b_dt_excel.Rows[row_tam]["dv"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["bill_dtac"] = b_dt_excel.Rows[row_tam]["bill_dtac"]; }
                    catch { }

                    try { dt_cuoc.Rows[0]["dchi"] = b_dt_excel.Rows[row_tam]["dchi"]; }
                    catch { }
                    try { dt_cuoc.Rows[0]["ghi_chu"] = b_dt_excel.Rows[row_tam]["ghi_chu"]; }
                    catch { }
                    try { dt_cuoc.Rows[0]["xac_nhan"] = "X"; }
                    catch { }

                    // AcceptChanges marks the built row as unchanged before bang.bang_ultra
                    // receives it.
                    dt_cuoc.AcceptChanges();
                    bang.bang_ultra(ref ultraDataSource1, dt_cuoc, gr_lke);
                    gr_lke.DataSource = ultraDataSource1;

                    int r2 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    // Same focus step as the found-bill branch: the first editable column from
                    // index 5 in the new row enters edit mode, and b_bstt is set from the unit
                    // code.
                    for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                        {
                            String kc = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                            gr_lke.Rows[r2].Cells[kc].Activate();

                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            if (sse.ma_dvi == "170")
                            {b_bstt="K";}
                            else
                                b_bstt = "C";
                            break;
                        }
                    }

                }
                else
                {
                    // Any other unit cannot add an unknown bill. The message is shown and focus
                    // returns to so_hieu.
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }
        

        

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Focus is pulled back only once per Enter in so_hieu_KeyDown: the flag is cleared
            // here, so a second Leave is allowed through.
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

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // A blank document name is filled on leaving with text built from the current time, so
            // a document always has a name before saving.
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // The "E" argument selects the mode passed to P_IN.
            P_IN("E");
        }
    }
}
