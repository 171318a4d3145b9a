/*
 * Handles a bill number typed into `so_hieu` and puts the bill into the `gr_lke` grid, plus a few
 * leave and click handlers and the export dispatcher. The bill is first looked up as a stored
 * voucher line. It is then either priced through stored procedures, with COD and 10% VAT
 * adjustments, or, when it has no voucher, built from the imported sheet held in `b_dt_excel`.
 * Both paths number the new row, bind it through `ultraDataSource1` and move focus to the first
 * editable cell. Shared form state comes out of these paths too: `b_bstt`, `b_loi_excel`,
 * `b_so_id_ctu`, and the `ngay_ht` and `loai_tp` controls. The export handler picks one of three
 * report methods from the user's unit code and the selected template.
 */
using System;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinMaskedEdit;
using ClosedXML.Excel;
using CrystalDecisions.Shared;
using Infragistics.Documents.Excel;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web.Services.Description;
namespace transporter.Forms.KT
{
    public partial class bke_di_920 : Cthuvien.fnhap
    {
        /// <summary>
        /// Adds the bill in `so_hieu` to `gr_lke`, or reports why it cannot. There are four
        /// outcomes: focus an existing row, add a priced voucher row, add a row built from the
        /// imported sheet, or show an error message. Each outcome ends with a return or a message,
        /// so at most one row is added per call.
        /// </summary>
        void BILL_CT()
        {
            // `_nsd.ma_dvi`, the current user's unit code, later chooses the `b_bstt` value and
            // the unit-specific `ma_kh` and `tinh` rules.
            se.se_nsd _nsd = se.Fse_KTRA();

            // Upper-cased once for the voucher query and the COD branch, but the later grid
            // searches re-read `so_hieu.Text.ToUpper()` instead of this copy.
            string _sohieu = so_hieu.Text.ToUpper();
            int _ngay = chuyen.CNG_SO(ngay_ht.Text);
            // kiểm tra số hiệu đã có trong lưới chưa
            int i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", _sohieu);
            // A bill already in the grid is not added again; focus moves to its `so_hieu` cell and
            // the method ends.
            if (i >= 0)
            {
                gr_lke.Rows[i].Cells["so_hieu"].Activate();
            }
            else
            {
                DataTable _temp = new DataTable();
                // A non-empty result means the bill belongs to a stored voucher, and its first
                // row's `so_id` keys the later pricing and search procedures.
                DataTable _ctu = dbsql.Fdt_LKE(new object[] { _sohieu }, "CPN_SO_HIEU_CTU");
                try
                {
                    // When the active row's `tinh` text has exactly two characters, the two charge
                    // columns switch to the two-decimal format `###.###.###.##`. With no active
                    // row, `ActiveRow` is null and the exception is swallowed, so the formats stay
                    // as they were.
                    string kluong = gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (kluong.Length == 2)
                    {
                        string kl = "###.###.###";
                        kl = kl + ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = kl;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = kl;
                    }
                }
                catch
                {

                }
                if (_ctu.Rows.Count > 0)
                {
                    string _so_id = _ctu.Rows[0]["so_id"].ToString();
                    // The three remaining arguments are fixed: 0 and two empty strings, after the
                    // voucher id, the selected partner and the converted `ngay_ht` date.
                    object[] _parms1 = new object[] { _so_id, ma_dtac.Value,
                                                              chuyen.CNG_CSO(ngay_ht.Text),
                                                              0,"","", "" };
                    // Unchecked means the bill is priced into the current list; checked means the
                    // form jumps to the voucher that already holds the bill.
                    if (!chk_lactuyen.Checked)
                    {
                        // Kiểm tra hàng chưa được tính cước

                        try
                        {
                            // If this query throws, `_temp` stays an empty table, so the bill is
                            // handled by the else branch below as one already processed elsewhere.
                            _temp = dbsql.Fdt_LKE(_parms1, "CPN_BILL_DI_CUOC_CT_920_1");
                        }
                        catch (Exception)
                        {

                        }

                        if (_temp.Rows.Count > 0)
                        {
                            // The `&` evaluates both sides. An empty or "0" `cod` leaves `cuoc_bs`
                            // as the procedure returned it; any other value must parse as an int.
                            if (_temp.Rows[0]["cod"].ToString().Trim() != "" & _temp.Rows[0]["cod"].ToString().Trim() != "0")
                            {
                                int _cod = int.Parse(_temp.Rows[0]["cod"].ToString().Trim());
                                string _tinh_cod = _temp.Rows[0]["tinh"].ToString().Trim();
                                string _huyen_cod = _temp.Rows[0]["huyen"].ToString().Trim();
                                // The COD charge from `P_HOI_CUOC_COD`, based on the amount and
                                // the destination province and district, overwrites `cuoc_bs` in
                                // the row before binding.
                                int _c_cod = P_HOI_CUOC_COD(_cod, _tinh_cod, _huyen_cod);
                                _temp.Rows[0]["cuoc_bs"] = _c_cod.ToString();
                            }

                            if (chk_vat.Checked == true)
                            {
                                // VAT is only added when the stored value is exactly the text
                                // "0.0000"; any other representation, or an existing VAT, leaves
                                // `vat` and `tong` unchanged.
                                if (_temp.Rows[0]["vat"].ToString().Trim() == "0.0000")
                                {
                                    if (_temp.Rows[0]["ma_nt"].ToString() == "VND")
                                    {
                                        // For VND the VAT and total are whole numbers. For
                                        // example, `tong` 12345 gives `vat` Math.Round(1234.5) =
                                        // 1234 (ties go to the even number) and a new `tong` of
                                        // 13579.
                                        _temp.Rows[0]["vat"] = (Math.Round(double.Parse(_temp.Rows[0]["tong"].ToString()) * 0.1, 0));
                                        _temp.Rows[0]["tong"] = Math.Round(double.Parse(_temp.Rows[0]["tong"].ToString()), 0) + double.Parse(_temp.Rows[0]["vat"].ToString());
                                    }
                                    else
                                    {
                                        // Other currencies keep fractions. For example, `tong`
                                        // 20.5 gives `vat` 2.05 and a `tong` near 22.55, and the
                                        // charge and VAT columns are switched to two decimals so
                                        // these show.
                                        _temp.Rows[0]["vat"] = double.Parse(_temp.Rows[0]["tong"].ToString()) * 0.1;
                                        _temp.Rows[0]["tong"] = double.Parse(_temp.Rows[0]["tong"].ToString()) + double.Parse(_temp.Rows[0]["vat"].ToString());
                                        string kl = "###.###.###";
                                        kl = kl + ".##";
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = kl;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = kl;
                                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = kl;
                                    }
                                }
                            }

                            // The sequence number is the grid's row count plus one: 0 rows gives 1
                            // and 3 rows gives 4.
                            int _dem = gr_lke.Rows.Count;
                            if (_dem < 1)
                                _dem = 1;
                            else
                                _dem = _dem + 1;
                            _temp.Rows[0]["stt"] = _dem;

                            // The one-row table is passed to `bang.bang_ultra` with
                            // `ultraDataSource1` and the grid, and the grid is then rebound to
                            // that data source.
                            bang.bang_ultra(ref ultraDataSource1, _temp, gr_lke);
                            gr_lke.DataSource = ultraDataSource1;

                        }
                        else
                        {
                            // The `b_loi_excel` flag is set before the lookup and stays "1"
                            // whether or not the lookup below succeeds.
                            b_loi_excel = "1";
                            try
                            {
                                // Finds where the bill was already handled, to name that voucher,
                                // its date and partner in the message.
                                _temp = dbsql.Fdt_LKE(_parms1, "CPN_BILL_DI_TIM_1");
                                string ten_ctu = _temp.Rows[0]["ten_ctu"].ToString();
                                string _ngay_ht = chuyen.CSO_CNG(_temp.Rows[0]["ngay_ht"].ToString());
                                try
                                {
                                    string _nhom = _temp.Rows[0]["nhom"].ToString();
                                    // The group code maps 1, 2 and 3 to `loai_tp` values "0", "1"
                                    // and "2"; any other group sets the number 3 rather than a
                                    // string.
                                    if (_nhom == "1")
                                    {
                                        loai_tp.Value = "0";
                                    }
                                    else if (_nhom == "2")
                                    {
                                        loai_tp.Value = "1";
                                    }
                                    else if (_nhom == "3")
                                    {
                                        loai_tp.Value = "2";
                                    }
                                    else
                                    {
                                        loai_tp.Value = 3;
                                    }

                                    // After `loai_tp` changes, `P_TUYEN_PHAT` then `P_LKE_XN` run.
                                    // A failure in either is ignored and the message below is
                                    // still shown.
                                    P_TUYEN_PHAT();
                                    P_LKE_XN();
                                }
                                catch
                                {

                                }

                                string ma_dtac = _temp.Rows[0]["ma_dtac"].ToString();
                                MessageBox.Show("Loi: Bill " + _sohieu + " đã khai thác: Ctừ-" + ten_ctu + " Ngày-" + _ngay_ht + " đi-" + ma_dtac);
                            }
                            catch
                            {
                                // Reached when the lookup returns no rows, because `Rows[0]` then
                                // throws, or when the message parts cannot be read.
                                MessageBox.Show("Loi: Bill " + _sohieu);
                            }

                            // Neither message path adds a row to the grid.
                            return;
                        }
                    }
                    else
                    {
                        // In this mode nothing is priced; an existing voucher line is located
                        // instead, and a missing one ends silently at the final return.
                        _temp = dbsql.Fdt_LKE(_parms1, "CPN_BILL_DI_TIM");
                        if (_temp.Rows.Count > 0)
                        {
                            b_so_id_ctu = _temp.Rows[0]["so_id_ctu"].ToString();
                            string _ngay_ht = _temp.Rows[0]["ngay_ht"].ToString();
                            // `ngay_ht` is switched to the voucher's date before `P_LKE_XN` and
                            // `CHUYEN_HANG` run with the voucher id saved in `b_so_id_ctu`.
                            ngay_ht.Text = chuyen.CSO_CNG(_ngay_ht);
                            P_LKE_XN();
                            CHUYEN_HANG(b_so_id_ctu);
                            int m = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            if (m >= 0) gr_lke.Rows[m].Activate();

                        }

                    }

                    // Starting at column index 5, the first column that allows editing receives
                    // focus on the bill's row, and the grid leaves edit mode. Unit 170 sets
                    // `b_bstt` to "K" and every other unit sets "C".
                    for (int d = 5; d < gr_lke.DisplayLayout.Bands[0].Columns.Count; d++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[d].CellActivation == Activation.AllowEdit)
                        {
                            try
                            {
                                string kycot = gr_lke.DisplayLayout.Bands[0].Columns[d].Key;

                                int i1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());;
                                gr_lke.Rows[i1].Cells[kycot].Activate();
                                gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                                if (_nsd.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else
                                    b_bstt = "C";
                            }
                            catch
                            {
                                // If the bill's row is not found, `i1` is -1 and `Rows[-1]`
                                // throws, so the next editable column is tried. The loop stops
                                // after the first success.
                                continue;
                            }

                            break;
                        }
                    }
                    return;
                }
                else
                {
                    // With no voucher, a row is only built from the imported sheet when
                    // `b_kieu_cty` is "740"; otherwise control falls through to the "does not
                    // exist" message.
                    if (b_kieu_cty == "740")
                    {
                        // A partner must be selected first; otherwise nothing is added.
                        if (ma_dtac.Value == null)
                        {
                            MessageBox.Show("loi:Chọn đối tác:loi");
                            return;

                        }
                        // A fresh table with exactly these columns is built, and a single empty
                        // row receives the sheet values.
                        bang.P_THEM_COL(ref _temp, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu" });
                        _temp.Rows.Add();
                        // `k` is the bill's row in `b_dt_excel`, or -1 if absent. Each copy below
                        // has its own try, so a missing sheet column or a -1 index leaves only
                        // that field empty.
                        int k = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                        _temp.Rows[0]["ma_dvi"] = _nsd.ma_dvi;
                        _temp.Rows[0]["so_id"] = "0";
                        _temp.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        _temp.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                        try
                        {
                            _temp.Rows[0]["kluong"] = b_dt_excel.Rows[k]["kluong"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            // The billed weight `kluong_phat` comes from the sheet column
                            // `kluong_qd`, not from `kluong`.
                            _temp.Rows[0]["kluong_phat"] = b_dt_excel.Rows[k]["kluong_qd"];
                        }
                        catch
                        {

                        }

                        try
                        {
                            _temp.Rows[0]["huyen"] = b_dt_excel.Rows[k]["huyen"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            _temp.Rows[0]["cod"] = b_dt_excel.Rows[k]["cod"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            // The sheet's `loai_bp` fills both `loai_bp_phat` and `loai_bp`.
                            _temp.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[k]["loai_bp"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            _temp.Rows[0]["loai_bp"] = b_dt_excel.Rows[k]["loai_bp"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            try
                            {
                                _temp.Rows[0]["ma_kh"] = b_dt_excel.Rows[k]["ma_kh"];
                            }
                            catch
                            {
                                // When the sheet has no `ma_kh`, units 640 to 643 derive it for
                                // 9-character bills starting "TC". For example, "TC1234567" sends
                                // "1234567" with the date `_ngay` to PHD_HOI_BPHAN and takes
                                // `MA_BP` from the first row. A shorter number, or an empty
                                // result, throws into the outer catch and leaves `ma_kh` empty.
                                if (_nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "643")
                                {
                                    if (_sohieu.Substring(0, 2) == "TC" & _sohieu.Length == 9)
                                    {
                                        DataTable bphan = new DataTable();
                                        object[] parms = new object[] { _ngay, "TC", "TC", _sohieu.Substring(2, 7) };
                                        bphan = dbsql.Fdt_LKE(parms, "PHD_HOI_BPHAN");
                                        _temp.Rows[0]["ma_kh"] = bphan.Rows[0]["MA_BP"].ToString();
                                    }
                                }

                            }


                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            _temp.Rows[0]["tinh"] = b_dt_excel.Rows[k]["tinh"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            // The sheet's `dv` column fills both `dv_bs` and `vung_sau`.
                            _temp.Rows[0]["dv_bs"] = b_dt_excel.Rows[k]["dv"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            _temp.Rows[0]["vung_sau"] = b_dt_excel.Rows[k]["dv"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            _temp.Rows[0]["bill_dtac"] = b_dt_excel.Rows[k]["bill_dtac"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            _temp.Rows[0]["dchi"] = b_dt_excel.Rows[k]["dchi"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            _temp.Rows[0]["ghi_chu"] = b_dt_excel.Rows[k]["ghi_chu"];
                        }
                        catch
                        {

                        }
                        try
                        {
                            // Rows built from the sheet are always marked confirmed with "X".
                            _temp.Rows[0]["xac_nhan"] = "X";
                        }
                        catch
                        {

                        }
                        // For unit 640, the province is taken from the grid's first row, replacing
                        // the sheet value; with an empty grid the sheet value stays.
                        if (_nsd.ma_dvi=="640")
                        {
                            try
                            {
                                _temp.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                            }
                            catch
                            {
                            }

                        }
                        int _dem = gr_lke.Rows.Count;
                        if (_dem < 1)
                            _dem = 1;
                        else
                            _dem = _dem + 1;
                        // Same numbering as the priced path: the row count plus one.
                        _temp.Rows[0]["stt"] = _dem;
                        // `AcceptChanges` marks the new row as unchanged before it is handed to
                        // the grid binding.
                        _temp.AcceptChanges();
                        bang.bang_ultra(ref ultraDataSource1, _temp, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                        int i1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        // Same focusing and `b_bstt` rule as the voucher path, but without a
                        // per-column try, so an exception here ends the method.
                        for(int d = 5; d < gr_lke.DisplayLayout.Bands[0].Columns.Count; d++)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[d].CellActivation == Activation.AllowEdit)
                            {                               
                                
                                    string kycot = gr_lke.DisplayLayout.Bands[0].Columns[d].Key;                               
                                    gr_lke.Rows[i1].Cells[kycot].Activate();
                                    gr_lke.PerformAction(UltraGridAction.ExitEditMode);

                                    if (_nsd.ma_dvi == "170")
                                    {
                                        b_bstt = "K";
                                    }
                                    else
                                        b_bstt = "C";
                                break;
                            }
                                
                            
                        }                    
                        
                        return;
                    }
                }

                // Reached only when the bill has no voucher and the company type is not "740".
                // Focus returns to `so_hieu` for another entry.
                MessageBox.Show("loi: Bill khong ton tai :loi");
               
                    so_hieu.Focus();
                
               
            }
        }
        /// <summary>
        /// The `b_so_hieu_enter` flag works once: when it is "1", focus is pulled back to `so_hieu`
        /// and the flag is cleared, so the next leave goes through.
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
        /// A blank `ten_ctu` is filled with the selected partner's upper-cased `ten`. With no
        /// selected partner, the exception is swallowed and the field stays blank.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    // The name is assigned to `ten_ctu.Text` twice in a chained assignment; the
                    // result is the same as assigning it once.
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
        /// <summary>
        /// Export always passes "E".
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            P_IN("E");
        }
        /// <summary>
        /// Chooses the export routine from the user's unit code and the `dr_mau` template index.
        /// The `so_id_ctu` voucher id is passed to each routine.
        /// </summary>
        void P_IN(string b_kieu)
        {
            se.se_nsd _nsd = se.Fse_KTRA();
            // `&&` binds tighter than `||`, so the template check applies only to unit 780. Units
            // 530 to 532, 180 to 184, 260 and 430 always use `bd3_doitac_2`, while 780 uses it
            // only with template 1 or 2.
            if (_nsd.ma_dvi == "530" || _nsd.ma_dvi == "531" || _nsd.ma_dvi == "532" || _nsd.ma_dvi == "180" || _nsd.ma_dvi == "181" || _nsd.ma_dvi == "182" || _nsd.ma_dvi == "183" || _nsd.ma_dvi == "184" || _nsd.ma_dvi == "260" || _nsd.ma_dvi == "430" || (_nsd.ma_dvi == "780") && (dr_mau.SelectedIndex == 1 || dr_mau.SelectedIndex == 2))
            {
                bd3_doitac_2("E", 2, so_id_ctu.Text);
            }
            else if ((_nsd.ma_dvi == "740") || (_nsd.ma_dvi == "741") || (_nsd.ma_dvi == "743") )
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
            else if ((_nsd.ma_dvi == "745") || (_nsd.ma_dvi == "746") || (_nsd.ma_dvi == "170") || (_nsd.ma_dvi == "500") && dr_mau.SelectedIndex > 2)
            {
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
            else if (_nsd.ma_dvi == "991")
            {
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
            else
            {
                bd3_doitac01("E", 1, so_id_ctu.Text);
            }
        }
    }
}
